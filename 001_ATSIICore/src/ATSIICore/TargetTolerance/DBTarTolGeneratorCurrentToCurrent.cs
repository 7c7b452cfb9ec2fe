/*
 * Fills a job's current target tolerances by copying them from the current tolerances of a source
 * job, which is either the same job or another job given at construction. Each UpdateTarTol call
 * loads the tolerance for one target color from the source store. When the source is a different
 * job, that tolerance is stored into the destination. If anything in that step throws, a default
 * tolerance is generated and stored in the destination instead. The two data sources are created
 * on first use and reused for the life of the generator.
 */
using System.Data.SqlClient;
using ATSIICore.Targets;
using AlraLio.ColorEnumerations;

namespace ATSIICore.TargetTolerance
{
    public class DBTarTolGeneratorCurrentToCurrent : DBTarTolGeneratorBase
    {
        private DBTarTolDataSource m_ttFromDataSource = null;
        private DBTarTolDataSource m_ttToDataSource = null;
        private int m_iJobIDFrom;
        private bool m_bDestinationDifferent;

        public DBTarTolGeneratorCurrentToCurrent(int iJobID, 
            EDensityStatus eDensityStatus, EIllumObs eIllumObs, double dCompensationFactorForDotGain, ECalSpaceType calSpaceType)
            : base(iJobID, eDensityStatus, eIllumObs, dCompensationFactorForDotGain, calSpaceType)
        {
            // With one job id, source and destination are the same, so a successful load writes
            // nothing.
            m_bDestinationDifferent = false;
            m_iJobIDFrom = iJobID;
        }

        /// <summary>
        /// Separate source job: each successfully loaded tolerance is written into iJobID's store.
        /// </summary>
        public DBTarTolGeneratorCurrentToCurrent(int iJobID, int iJobIDFrom, 
            EDensityStatus eDensityStatus, EIllumObs eIllumObs, double dCompensationFactorForDotGain, ECalSpaceType calSpaceType)
            : base(iJobID, eDensityStatus, eIllumObs, dCompensationFactorForDotGain, calSpaceType)
        {
            m_bDestinationDifferent = true;
            m_iJobIDFrom = iJobIDFrom;
        }

        public override bool IsCopyFromTemplateAllowed()
        {
            return false;
        }

        public virtual int GetJobFromID()
        {
            return m_iJobIDFrom;
        }

        public virtual bool IsDestinationDifferent()
        {
            return m_bDestinationDifferent;
        }

        public override void UpdateTarTol(TargetColor tc, string templateColorName,
            EAttributeType eAttributeType, TargetColor paperColor, SqlTransaction sqlTrans)
        {
            if (tc == null)
                throw new System.ArgumentNullException("tc");

            // If either cached data source is missing, both are recreated from the factory, bound
            // to the job ids fixed at construction.
            if (m_ttFromDataSource == null || m_ttToDataSource == null)
            {
                m_ttFromDataSource = GetTarTolDSFactory().CreateCurrentTarTolDataSource(GetJobFromID());
                m_ttToDataSource = GetTarTolDSFactory().CreateCurrentTarTolDataSource(GetJobID());
            }

            TarTolData curTarTol = null;
            try
            {
                curTarTol = m_ttFromDataSource.LoadTarTolData(tc.ColorName, tc.ColorGroupName, eAttributeType, sqlTrans);
                if (IsDestinationDifferent())
                {
                    m_ttToDataSource.StoreTarTolData(
                        curTarTol,
                        tc.ColorName,
                        tc.ColorGroupName,
                        eAttributeType,
                        sqlTrans
                    );
                }
            }
            catch
            {
                // The target tol does not exist in the job only!
                // if there is no tar tol, generate one
                curTarTol = GenerateDefaultTarTol(tc, eAttributeType, paperColor, sqlTrans);

                // The bare catch also covers a failed store into a different destination, so that
                // failure leads to a default tolerance being stored for the same color; an
                // exception from generation or from this store propagates.
                m_ttToDataSource.StoreTarTolData(
                    curTarTol,
                    tc.ColorName,
                    tc.ColorGroupName,
                    eAttributeType,
                    sqlTrans
                );
            }
        }

        /// <summary>
        /// Same flow as the name-based overload, but the destination row is addressed by
        /// iCurrentColorID while the source is still looked up by color name and group.
        /// </summary>
        public override void UpdateTarTol(TargetColor tc, int iCurrentColorID, string templateColorName, EAttributeType eAttributeType, TargetColor paperColor, SqlTransaction sqlTrans)
        {
            if (tc == null)
                throw new System.ArgumentNullException("tc");

            if (m_ttFromDataSource == null || m_ttToDataSource == null)
            {
                m_ttFromDataSource = GetTarTolDSFactory().CreateCurrentTarTolDataSource(GetJobFromID());
                m_ttToDataSource = GetTarTolDSFactory().CreateCurrentTarTolDataSource(GetJobID());
            }

            TarTolData curTarTol = null;
            try
            {
                curTarTol = m_ttFromDataSource.LoadTarTolData(tc.ColorName, tc.ColorGroupName, eAttributeType, sqlTrans);
                if (IsDestinationDifferent())
                {
                    m_ttToDataSource.StoreTarTolData(
                        curTarTol,
                        iCurrentColorID,
                        eAttributeType,
                        sqlTrans
                    );
                }
            }
            catch
            {
                // The target tol does not exist in the job only!
                // if there is no tar tol, generate one
                curTarTol = GenerateDefaultTarTol(tc, eAttributeType, paperColor, sqlTrans);

                m_ttToDataSource.StoreTarTolData(
                    curTarTol,
                    iCurrentColorID,
                    eAttributeType,
                    sqlTrans
                );
            }
        }
    }
}
