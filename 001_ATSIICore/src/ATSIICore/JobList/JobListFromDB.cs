/*
 * Keeps a job list backed by the database. On construction it checks that the connection is open,
 * then loads jobs and projects through stored procedures. Jobs fill both the base list and a
 * private lookup from lowercased job and project name pairs to job IDs. AddJobInfo keeps that
 * lookup in step with jobs added later, and ReloadProjectsAndJobNames clears and refills both.
 * Lookups lowercase their input the same way, so name matching ignores case.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using ATSIICore;
using ATSIICore.Jobs;


namespace ATSIICore.JobList
{
	public class JobListFromDB : JobList
	{
		/// <summary>
		/// Lookup key that pairs a job name with its project. As a struct it compares equal by
		/// field values, so two keys built from the same lowercased strings find the same table
		/// entry.
		/// </summary>
		struct TJobNameProject
		{
			public TJobNameProject(string strJobName, string strProject)
			{
				m_strJobName = strJobName;
				m_strProject = strProject;
			}

			private string m_strJobName;
			private string m_strProject;
		}

		//A hashTable of TJobNameProject 
		private Hashtable m_hashTJobNameProjectToJobID;

		protected System.Data.SqlClient.SqlConnection m_Connection;

		/// <summary>
		/// Leaves the connection and the lookup table unset. A derived class must call
		/// ConfigureJobsAndProjects before any load or lookup, or the table access throws.
		/// </summary>
		protected JobListFromDB()
		{
		}

		public JobListFromDB(System.Data.SqlClient.SqlConnection connection)
		{
		    ConfigureJobsAndProjects(connection);
		}

	    protected void ConfigureJobsAndProjects(SqlConnection connection)
	    {
	        if (connection == null)
                throw new ArgumentNullException("connection");

	        // This check runs before anything is stored, so a closed connection leaves the object
	        // unchanged.
	        if (connection.State != ConnectionState.Open)
	        {
	            throw new ArgumentException("A connection must be opened first before using the database.");
	        }

	        m_Connection = connection;
	        m_hashTJobNameProjectToJobID = new Hashtable();
	        LoadJobNames();
	        LoadProjects();
	    }

	    public override bool AddJobInfo(IJobInfo jobInfo)
		{
			// Only jobs that the base list accepts get an ID mapping; a rejected job leaves the
			// table untouched.
			bool result = base.AddJobInfo(jobInfo);
			if(result == false)
				return false;

			string jobName = jobInfo.GetJobName().ToLower();
			string projectName = jobInfo.GetProjectName().ToLower();

			// The indexer overwrites, so adding a job again with the same name and project
			// replaces its ID instead of throwing.
			m_hashTJobNameProjectToJobID[new TJobNameProject(jobName, projectName)] = jobInfo.GetJobID() ;

			return true;
		}

	    /// <summary>
	    /// Virtual so a derived list can supply a different command. LoadJobNames expects the
	    /// result set to carry the jbID, jbName and pjName columns.
	    /// </summary>
	    protected virtual SqlCommand GetJobLoadCommand()
	    {
	        SqlCommand command;
	        command = DBDataSourceHelper.CreateAndGetCommand(m_Connection, "sp_ListJobs");
	        return command;
	    }
		protected override void LoadJobNames()
		{
		    SqlCommand command = GetJobLoadCommand();
		    SqlDataReader reader = null;

		    try
		    {
		        reader = command.ExecuteReader();

		        while (reader.Read())
		        {
		            int jobId = (int) reader.GetValue(reader.GetOrdinal("jbID"));
		            string jobName = reader.GetString(reader.GetOrdinal("jbName"));
		            string projectName = reader.GetString(reader.GetOrdinal("pjName"));

		            AddJobNameAndType(jobName, projectName);

		            string jobNameLower = jobName.ToLower();
		            string projectNameLower = projectName.ToLower();
		            // Rows with the same name and project overwrite each other, so the last row
		            // read wins.
		            m_hashTJobNameProjectToJobID[new TJobNameProject(jobNameLower, projectNameLower)] = jobId;
		        }
		    }
		    finally
		    {
		        //close the reader
		        if (reader != null)
		        {
		            reader.Close();
		        }
		    }
		}

	    /// <summary>
	    /// Gets the JobID for a job name. Make sure you pass in a job name that really exists.
	    /// There is no checking. If it doesn't exist. We get a null reference exception. .
	    /// </summary>
	    public virtual int GetJobIDForJobName(string strJobName, string strProject)
		{
			// Lowercasing matches the keys stored by AddJobInfo and LoadJobNames, so "Job1" in
			// "ProjA" finds the entry stored as "job1" and "proja".
			string jobNameLower = strJobName.ToLower();
			string projectLower = strProject.ToLower();
			return (int) m_hashTJobNameProjectToJobID[new TJobNameProject(jobNameLower, projectLower)];
		}

		public virtual int[] GetJobIDsForProjectName(string projectName)
		{
		    // Every name returned here must have an ID mapping, or GetJobIDForJobName throws. The
		    // result keeps the same order as jobNames.
		    string[] jobNames = GetJobNamesForProject(projectName);
		    int[] jobids = new int[jobNames.Length];

		    for (int index = 0; index < jobids.Length; index++)
		    {
		        jobids[index] = GetJobIDForJobName(jobNames[index], projectName);
		    }

		    return jobids;
		}
		protected override void LoadProjects()
		{
			// Project names come from the pjName column of the stored procedure's rows.
			ArrayList alprojectNames = DBDataSourceHelper.ListAllNames(m_Connection, "sp_ListTemplateProjects", "pjName");
			foreach (string projectName in alprojectNames)
					AddProject(projectName);
		}

        public override void ReloadProjectsAndJobNames()
        {
            // The base lists are cleared and the projects reloaded before the ID table is emptied
            // and the jobs reloaded, so both are rebuilt from the database in one call.
            Clear();
            LoadProjects();
            m_hashTJobNameProjectToJobID.Clear();
            LoadJobNames();
        }
	}
}
