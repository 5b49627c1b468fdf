/*
 * Checks that TMDBObject copies a DataRow into the fields of a subclass marked with TMAttDBColumn.
 * A row with values, a DBNull and an extra column goes through GetFields and then SetFields. The
 * test expects mapped values to be copied and the DBNull column to leave the field's initial
 * value. An unmarked field stays untouched even when a column carries its exact name.
 */
using System;
using System.Data;
using Pelvotra.M1Web.System;
using Xunit;

namespace M1Fleet.Tests
{
    public class TMDBObjectTests
    {
        // No class in the library maps its fields yet, so this one does.
        private class MappedGroup : TMDBObject
        {
            [TMAttDBColumn("GroupID")]
            public int m_nGroupID = 0;
            /// <summary>
            /// Private, so the test also shows that SetFields writes non-public fields; Name
            /// exposes the value for the assertion.
            /// </summary>
            [TMAttDBColumn("Name")]
            private string m_sName = "old name";
            [TMAttDBColumn("DateCreated")]
            public DateTime m_dtDateCreated = new DateTime(2001, 1, 1);
            public string m_sUnmapped = "unmapped";

            public string Name { get { return m_sName; } }
        }

        [Fact]
        public void SetFields_CopiesMappedColumnsAndSkipsDBNull()
        {
            DataTable table = new DataTable();
            table.Columns.Add("GroupID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("DateCreated", typeof(DateTime));
            table.Columns.Add("m_sUnmapped", typeof(string));
            DataRow row = table.Rows.Add(7, "Trucks", DBNull.Value, "from row");
            MappedGroup group = new MappedGroup();

            group.SetFields(group.GetFields(typeof(MappedGroup)), row);

            Assert.Equal(7, group.m_nGroupID);
            Assert.Equal("Trucks", group.Name);
            Assert.Equal(new DateTime(2001, 1, 1), group.m_dtDateCreated);
            Assert.Equal("unmapped", group.m_sUnmapped);
        }
    }
}
