/*
 * Checks the entity classes against the database inside transactions. It covers reading rows into
 * entities, DeleteUserInfo removing a user together with its rows in four related tables,
 * DATABASETABLE.Delete removing its columns, and CODEBUILDER giving root rows a guid and
 * collecting descendants. Each cascade test inserts a second owner with its own rows and asserts
 * those rows survive.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.ServiceModel;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 数据层：每个测试在回滚的事务中运行
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void FillCollection_ReturnsRowsAsEntities()
        {
            using (Transaction transaction = new Transaction())
            {
                // A pid of -1 makes a root. The arguments after it are format, file name, path,
                // interface id, sub id (null here), control id, value, and an optional index that
                // the child sets to 2.
                CODEBUILDER root = CODEBUILDER.InsertData(transaction, -1, 7, "index.tsx", "/src/", 12, null, "txtName", "名称");
                CODEBUILDER.InsertData(transaction, root.CODEBUILDER_ID, 7, "index.tsx", "/src/", 12, 3, "ddlType", "1", 2);

                // Parameters are given as a dictionary keyed by the placeholder ":pid".
                List<CODEBUILDER> children = new CODEBUILDER(transaction).FillCollection(
                    "WHERE CODEBUILDER_PID = :pid ORDER BY CODEBUILDER_ID", new Dictionary<string, object> { { ":pid", root.CODEBUILDER_ID } });
                Assert.Single(children);
                Assert.Equal("ddlType", children[0].CONTROL_ID);
                Assert.Equal("1", children[0].CONTROL_VALUE);
                Assert.Equal(2, children[0].CONTROL_INDEX);
                // The format comes back as a short, so the expected value is cast to match.
                Assert.Equal((short)7, children[0].CODEBUILDER_FORMAT);
                Assert.Equal(3, children[0].INTERFACE_SUBID);

                USER user = new USER(transaction);
                // Insert on a default entity assigns the USER_ID that the query below filters on.
                user.Insert();
                List<USER> users = new USER(transaction).FillCollection("WHERE USER_ID = " + user.USER_ID);
                Assert.Equal(user.USER_ID, users.Single().USER_ID);
                // A filter that matches nothing gives an empty list.
                Assert.Empty(new USERTYPE(transaction).FillCollection("WHERE 1 = 2"));
            }
        }

        [Fact]
        public void DeleteUserInfo_RemovesUserWithItsRows()
        {
            using (Transaction transaction = new Transaction())
            {
                USER user = new USER(transaction);
                user.Insert();
                USER other = new USER(transaction);
                other.Insert();
                // Both users get one row in each related table, so the test can show that only the
                // deleted user's rows go.
                foreach (string table in new[] { "T_BEHAVIORRECORD", "T_USERAUTHORITY", "T_USERSYSTEMROLE", "T_USERROLE" })
                {
                    user.ExecuteNonQuery("INSERT INTO " + table + " (USER_ID) VALUES (" + user.USER_ID + "), (" + other.USER_ID + ")");
                }

                user.DeleteUserInfo();

                string mine = "WHERE USER_ID = " + user.USER_ID;
                Assert.Equal(0, new USER(transaction).GetCount(mine));
                Assert.Equal(0, new BEHAVIORRECORD(transaction).GetCount(mine));
                Assert.Equal(0, new USERAUTHORITY(transaction).GetCount(mine));
                Assert.Equal(0, new USERSYSTEMROLE(transaction).GetCount(mine));
                // T_USERROLE is checked through raw SQL rather than an entity count.
                Assert.Equal(0, user.ExecuteDataTable("SELECT * FROM T_USERROLE " + mine).Rows.Count);
                // The other user's rows and record must be left in place.
                Assert.Equal(1, new USERAUTHORITY(transaction).GetCount("WHERE USER_ID = " + other.USER_ID));
                Assert.Equal(1, new USER(transaction).GetCount("WHERE USER_ID = " + other.USER_ID));
            }
        }

        [Fact]
        public void DatabaseTableDelete_RemovesItsColumns()
        {
            using (Transaction transaction = new Transaction())
            {
                DATABASETABLE table = new DATABASETABLE(transaction);
                table.Insert();
                DATABASETABLE other = new DATABASETABLE(transaction);
                other.Insert();
                // The first table gets columns A and B and the second gets C, so exactly one
                // column row should remain afterwards.
                table.ExecuteNonQuery("INSERT INTO T_DATABASECOLUMN (DATABASETABLE_ID, COLUMN_NAME) VALUES (" + table.DATABASETABLE_ID + ", 'A'), (" +
                                      table.DATABASETABLE_ID + ", 'B'), (" + other.DATABASETABLE_ID + ", 'C')");

                table.Delete();

                Assert.Empty(new DATABASETABLE(transaction).FillCollection("WHERE DATABASETABLE_ID = " + table.DATABASETABLE_ID));
                Assert.Equal(0, new DATABASECOLUMN(transaction).GetCount("WHERE DATABASETABLE_ID = " + table.DATABASETABLE_ID));
                Assert.Single(new DATABASECOLUMN(transaction).FillCollection("WHERE DATABASETABLE_ID = " + other.DATABASETABLE_ID));
            }
        }

        [Fact]
        public void CodeBuilder_InsertGivesRootsAGuid_AndSubCodeBuilderCollectsDescendants()
        {
            using (Transaction transaction = new Transaction())
            {
                // Only the root, with pid -1, gets a guid on insert, and the child stays null.
                CODEBUILDER root = CODEBUILDER.InsertData(transaction, -1, 9, "a.tsx", "/p/", 1, null, "root");
                CODEBUILDER child = CODEBUILDER.InsertData(transaction, root.CODEBUILDER_ID, 9, "a.tsx", "/p/", 1, null, "child");
                CODEBUILDER grandChild = CODEBUILDER.InsertData(transaction, child.CODEBUILDER_ID, 9, "a.tsx", "/p/", 1, null, "grandChild");
                CODEBUILDER sibling = CODEBUILDER.InsertData(transaction, root.CODEBUILDER_ID, 9, "a.tsx", "/p/", 1, null, "sibling");
                CODEBUILDER otherFormat = CODEBUILDER.InsertData(transaction, root.CODEBUILDER_ID, 8, "a.tsx", "/p/", 1, null, "other");

                Assert.False(string.IsNullOrWhiteSpace(root.CODEBUILDER_GUID));
                Assert.Null(child.CODEBUILDER_GUID);
                // Select loads the row by its id into this entity and returns true when found.
                CODEBUILDER stored = new CODEBUILDER(transaction) { CODEBUILDER_ID = root.CODEBUILDER_ID };
                Assert.True(stored.Select());
                Assert.Equal(root.CODEBUILDER_GUID, stored.CODEBUILDER_GUID);
                Assert.Equal("/p/", stored.FILE_PATH);

                string ids = "";
                // Appends comma-separated ids of every format-9 descendant, grandchild included,
                // to ids. The order is not relied on, so both sides are sorted before comparing.
                root.GetSubCodeBuilder(ref ids, root.KeyID, 9);
                Assert.Equal(new[] { child.CODEBUILDER_ID, grandChild.CODEBUILDER_ID, sibling.CODEBUILDER_ID }.OrderBy(i => i),
                    ids.Split(',').Select(int.Parse).Cast<int?>().OrderBy(i => i));
                Assert.DoesNotContain(otherFormat.CODEBUILDER_ID.ToString(), ids.Split(','));

                // Updating a root whose guid was cleared gives it a new non-empty guid and still
                // saves the other field changes.
                stored.CODEBUILDER_GUID = null;
                stored.CONTROL_VALUE = "新名称";
                Assert.True(stored.Update());
                Assert.True(stored.Select());
                Assert.False(string.IsNullOrWhiteSpace(stored.CODEBUILDER_GUID));
                Assert.Equal("新名称", stored.CONTROL_VALUE);
            }
        }
    }
}
