using System;
using System.Collections.Generic;
using Pelvotra.M1Web.System;

namespace Pelvotra.M1Web.System
{
	/// <summary>
	/// Entity row with its users. Field values can be filled from a DataRow through the TMDBObject
	/// mapping helpers.
	/// </summary>
	public class TMEntity : TMDBObject 
	{
		#region Public Properties

		/// <summary>
		/// The auto-generated database id of the Entity.
		/// </summary>
		public int pEntity_DBID
		{
			set { m_nEntity_DBID = value; }
			get { return m_nEntity_DBID; }
		}
		
		/// <summary>
		/// Name or Code of Entity.
		/// </summary>
		public string pCode
		{
			set { m_sCode = value; }
			get { return m_sCode; }
		}

		public bool pIsEnabled
		{
			set { m_bIsEnabled = value; }
			get { return m_bIsEnabled; }
		}
		
		/// <summary>
		/// Description of Entity.
		/// </summary>
		public string pDescription
		{
			set { m_sDesc = value; }
			get { return m_sDesc; }
		}
		
		/// <summary>
		/// Date entity was created on server.
		/// </summary>
		public DateTime pDateCreate
		{
			set { m_dtDateCreated = value; }
			get { return m_dtDateCreated; }
		}

		/// <summary>
		/// Date this entity was last edited.
		/// </summary>
		public DateTime pLastUpdate
		{
			set { 
					m_dtLastUpdate = value;
				}
			get { 
					return m_dtLastUpdate; 
				}
		}
		
		/// <summary>
		/// List of users belonging to this entity.
		/// </summary>
		public List<TMUser> pUsers
		{
			set { m_genlUsers = value; }
			get { return m_genlUsers; }
		}

		#endregion

		#region Private Members

		//Entity table data:
		private int m_nEntity_DBID = 0;			//DB ID of entity.
		private string m_sCode = string.Empty;
		private string m_sDesc = string.Empty;
		private bool m_bIsEnabled = false;
		private DateTime m_dtDateCreated;
		private DateTime m_dtLastUpdate;
		
		/// <summary>
		/// Null until assigned, so callers must check before reading the list.
		/// </summary>
		private List<TMUser> m_genlUsers = null;
		
		#endregion
	}
}
