using System;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Pelvotra.M1Web.System
{
    /// <summary>
    /// Attribute used to map fileds and database columns.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field,AllowMultiple=true)]
    public class TMAttDBColumnAttribute : Attribute 
	{
        /// <summary>
        /// Database column name: For example: DeviceID
        /// </summary>
		public string pColumnName { get { return m_sColumnName; } set { m_sColumnName = value; } }
		private string m_sColumnName = string.Empty;
		public TMAttDBColumnAttribute(string DBColumnName)
		{
			m_sColumnName = DBColumnName;
		}
	}
	
	/// <summary>
	/// Standard database object. 
	/// </summary>
	public class TMDBObject
	{
		/// <summary>
		/// Returns Internal representation of Field to Real table Field mapping in StructureInformation Model pattern.
		/// </summary>
		/// <param name="typ"></param>
		/// <returns></returns>
		public object[,] GetFields(Type typ)
		{
			// Private fields are included so that non-public mapped fields can be found. Only
			// fields declared by this exact type are returned, because inherited private fields
			// are not.
			FieldInfo[] arrFields = typ.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				int upperBound = arrFields.Length;
				// Column 0 holds each FieldInfo and column 1 holds its TMAttDBColumnAttribute
				// array, which is empty when the field is not mapped.
				object[,] StructureInformation = new Object[upperBound, 2];
				FieldInfo fi;
				Attribute[] attributeArray;				
				for (int i = 0; i < upperBound; ++i)
				{
					fi = arrFields[i];
					attributeArray = Attribute.GetCustomAttributes(fi, typeof(TMAttDBColumnAttribute),false);
					StructureInformation[i, 0] = fi;
					StructureInformation[i, 1] = attributeArray;
				}   
				
				return StructureInformation;
			}
			catch (Exception ex)
			{
				// Rethrowing with "throw ex" resets the exception's stack trace to this line.
				throw ex;
			}
		}

        /// <summary>
        /// Given a data row for a AMT webuser, will set the TMUser column properties to the respective ones of the row.
        /// </summary>
        /// <param name="StructureInformation"></param>
        /// <returns></returns>
        public void SetFields(object[,] StructureInformation, DataRow drRowSource)
        {
            try
            {
                FieldInfo FieldInfo;
                Attribute[] attributes;
                // Takes the layout produced by GetFields. A column name missing from the row
                // throws ArgumentException, and a value of the wrong type makes SetValue throw.
                for (int i = 0; i <= StructureInformation.GetUpperBound(0); ++i)
                {
                    FieldInfo = (FieldInfo)StructureInformation[i,0];
                    attributes = (Attribute[])StructureInformation[i,1];
                    foreach(Attribute attr in attributes) 
                    {
                        TMAttDBColumnAttribute att = (TMAttDBColumnAttribute)attr;
						// DBNull values are skipped, so the field keeps its current value instead
						// of throwing on the type mismatch.
						if (drRowSource[att.pColumnName] != DBNull.Value)		//Protect
						{
                        	FieldInfo.SetValue(this,drRowSource[att.pColumnName]);
						}
						// Only the first attribute is used even though AllowMultiple permits
						// several on one field.
						break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
	}
}
