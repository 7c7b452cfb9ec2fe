using System;
using ECalSpaceType = AlraLio.ColorEnumerations.ECalSpaceType;

namespace AlraLio.Utility.Mif 
{
    /// <summary>
    /// Holds one named measurement and its calibration space; the values array is stored and
    /// returned by reference, so changes by a caller are seen by every holder.
    /// </summary>
    public class MifRecord {
        private readonly string _strName;
        private readonly double[] _arrValues;
        private ECalSpaceType _calSpaceType;
        
        /// <summary>
        /// Name and values must be non-null; an empty array is accepted.
        /// </summary>
        public MifRecord(string strName, double[] arrValues, ECalSpaceType calSpaceType) {
            if (strName == null) throw new ArgumentNullException("strName");
            if (arrValues == null) throw new ArgumentNullException("arrValues");

            this._strName = strName;
            this._arrValues = arrValues;
            _calSpaceType = calSpaceType;
        }

        public string GetStandardName() {
            return this._strName;
        }

        public double[] GetMeasurement() {
            return this._arrValues;
        }

        /// <summary>
        /// The old MIF files always returned NC spaces.
        /// If a file uses XYZ or RGB input it is marked as CALXYZ or CALRGB
        /// </summary>
        public ECalSpaceType CalSpaceType {
            get { return _calSpaceType; }
            set { _calSpaceType = value; }
        }
    }
}
