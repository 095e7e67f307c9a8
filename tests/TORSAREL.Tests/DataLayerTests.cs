/*
 * Exercises the business layer end to end against a shared MySQL database: login and user lookup,
 * the user list, the connection tool, and adding, listing and editing projects, buildings, shops
 * and price parameters. Helpers create a project or building under company 1 with a unique name
 * and then look up its new id through the list methods, since no id is taken from Insert. List
 * methods return a DataSet: its first table holds the page of rows, and the first cell of its
 * second table holds the total count. Queries for company 2 check that rows stay within their own
 * company.
 */
using System;
using System.Data;
using System.Threading;
using TORSAREL.BLL;
using TORSAREL.DBUtility;
using TORSAREL.Model;
using Xunit;

// The tests share one database: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORSAREL.Tests
{
    /// <summary>
    /// The screens' jobs through the BLL, against the database that test.sh sets up
    /// (company 1 and the user admin/admin from the MySqlDAL's script).
    /// </summary>
    public class DataLayerTests
    {
        // Names made unique per test, so the tests pass again on the same database.
        private static string Unique(string prefix)
        {
            // Format N gives 32 hex digits without hyphens, and the first twelve follow the
            // prefix, so "P" yields a 13-character name.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static int NewProject(string name)
        {
            CShopsProject model = new CShopsProject();
            model.companyid = 1;
            model.projectname = name;
            model.address = "Old Road 1";
            model.developers = "Builder";
            model.startdate = new DateTime(2020, 1, 1);
            model.enddate = new DateTime(2021, 6, 30);
            model.totalarea = 5000m;
            model.buildarea = 1200m;
            model.projectbuildarea = 9000m;
            new ShopsProject().Insert(model);
            // Row 0 is the new project only while the name is unique.
            // ProjectListPagesWithinTheCompany reuses one name three times and ignores the
            // returned id.
            DataSet ds = new ShopsProject().GetListByPage(name, "1", "projectname", 1, 10);
            return Convert.ToInt32(ds.Tables[0].Rows[0]["projectid"]);
        }

        private static int NewBuild(int projectid, string name)
        {
            CShopsBuild model = new CShopsBuild();
            model.projectid = projectid;
            model.buildname = name;
            model.buildfuction = "Retail";
            model.alllayer = 12;
            model.groudlayer = 10;
            model.startdate = new DateTime(2020, 2, 1);
            model.enddate = new DateTime(2021, 2, 1);
            model.located = "North Gate";
            model.property = "Commercial";
            model.area = 800m;
            model.buildarea = 7600m;
            new ShopsBuild().Insert(model);
            DataSet ds = new ShopsBuild().GetAllByProjectt("1", projectid.ToString());
            // Picks the new building out of the project's list by name. The unique names hold only
            // letters and digits, so plain quotes in the filter are enough.
            return Convert.ToInt32(ds.Tables[0].Select("buildname='" + name + "'")[0]["buildid"]);
        }

        [Fact]
        public void LoginAcceptsOnlyTheRightPassword()
        {
            Authentication bll = new Authentication();
            Assert.True(bll.LoginCheckPassWord("admin", "admin"));
            // A wrong password and an unknown user both give false.
            Assert.False(bll.LoginCheckPassWord("admin", "wrong"));
            Assert.False(bll.LoginCheckPassWord("nobody", "admin"));
        }

        [Fact]
        public void UserInfoCarriesCompanyDepartmentAndPost()
        {
            // Expects the seeded admin row, joined with its company, department and post names.
            CLoginUser user = new Authentication().GetUserInfo("admin");
            Assert.Equal(1, user.UserId);
            Assert.Equal("admin", user.LoginName);
            Assert.Equal(1, user.CompanyId);
            Assert.Equal("TORSAREL", user.CompanyName);
            Assert.Equal("Administration", user.DepartmentName);
            Assert.Equal("Administrator", user.PostName);
            Assert.Equal(1, user.AreaId);

            // An unknown login name gives an empty CLoginUser rather than null: UserId is 0 and
            // LoginName is null.
            CLoginUser unknown = new Authentication().GetUserInfo("nobody");
            Assert.Equal(0, unknown.UserId);
            Assert.Null(unknown.LoginName);
        }

        [Fact]
        public void UserListFiltersByAccountWithTotal()
        {
            // Filtering by admin, sorted by account, page 1 of up to ten, gives one row and a
            // total of 1 in the second table.
            DataSet ds = new UserMgr().GetListByPage("admin", "account", 1, 10);
            Assert.Single(ds.Tables[0].Rows);
            Assert.Equal("admin", ds.Tables[0].Rows[0]["account"]);
            Assert.Equal(1, Convert.ToInt32(ds.Tables[1].Rows[0][0]));

            // An empty name filter lists every user, so the total is at least one, for the seeded
            // admin.
            DataSet all = new UserMgr().GetListByPage("", "account", 1, 10);
            Assert.True(Convert.ToInt32(all.Tables[1].Rows[0][0]) >= 1);
            Assert.NotEmpty(all.Tables[0].Select("account='admin'"));

            // With no sort expression the page still comes back.
            Assert.Single(new UserMgr().GetListByPage("admin", "", 1, 10).Tables[0].Rows);
        }

        [Fact]
        public void DataBaseToolsKeepTheirOwnConnectionAndSettings()
        {
            // The first tool runs on its own connection before and after a second tool opens one.
            DataBaseTool first = new DataBaseTool();
            // CONNECTION_ID() returns the server's id for the connection running the query. An
            // unchanged value shows that the first tool kept its own connection after the second
            // tool opened one.
            first.CommandText = "SELECT CONNECTION_ID()";
            first.Open();
            object before = first.GetDataSet().Tables[0].Rows[0][0];
            DataBaseTool second = new DataBaseTool();
            second.Open();
            // Both tools are closed even when the assertion fails.
            try { Assert.Equal(before, first.GetDataSet().Tables[0].Rows[0][0]); }
            finally { first.Close(); second.Close(); }

            DataBaseConnect.DataBaseType = "MYSQL";
            // A setting changed on another thread must not change this thread's setting, so the
            // connection made here stays a MySqlConnection.
            Thread other = new Thread(() => DataBaseConnect.DataBaseType = "SQLSERVER");
            other.Start();
            other.Join();
            Assert.Equal("MySqlConnection", DataBaseConnect.DataBaseConnection().GetType().Name);
        }

        [Fact]
        public void ProjectIsAddedListedAndEdited()
        {
            string name = Unique("P");
            int id = NewProject(name);
            ShopsProject bll = new ShopsProject();

            // GetListByUpdate returns the single project row with all its columns.
            DataRow row = bll.GetListByUpdate(id.ToString()).Tables[0].Rows[0];
            Assert.Equal(name, row["projectname"]);
            Assert.Equal("Old Road 1", row["address"]);
            Assert.Equal(5000m, Convert.ToDecimal(row["totalarea"]));
            Assert.Equal(new DateTime(2021, 6, 30), Convert.ToDateTime(row["enddate"]));

            CShopsProject model = new CShopsProject();
            model.projectid = id;
            model.companyid = 1;
            model.projectname = name + "E";
            model.address = "New Road 2";
            model.totalarea = 6000m;
            // The update model leaves startdate and other fields unset, and the check below
            // expects startdate to come back as a database null.
            bll.Update(model);

            row = bll.GetListByUpdate(id.ToString()).Tables[0].Rows[0];
            Assert.Equal(name + "E", row["projectname"]);
            Assert.Equal("New Road 2", row["address"]);
            Assert.Equal(DBNull.Value, row["startdate"]);
            // The project is in company 1's full list and absent from company 2's.
            Assert.NotEmpty(bll.GetAllList("1").Tables[0].Select("projectid=" + id));
            Assert.Empty(bll.GetAllList("2").Tables[0].Select("projectid=" + id));
        }

        [Fact]
        public void ProjectListPagesWithinTheCompany()
        {
            string name = Unique("P");
            NewProject(name);
            NewProject(name);
            NewProject(name);
            ShopsProject bll = new ShopsProject();

            // Three projects match, and page 2 with a page size of 2 holds one row with a total of
            // 3, so pages count from 1.
            DataSet page2 = bll.GetListByPage(name, "1", "projectname", 2, 2);
            Assert.Single(page2.Tables[0].Rows);
            Assert.Equal(3, Convert.ToInt32(page2.Tables[1].Rows[0][0]));

            // Another company sees none of these projects and gets a total of 0.
            DataSet other = bll.GetListByPage(name, "2", "projectname", 1, 10);
            Assert.Empty(other.Tables[0].Rows);
            Assert.Equal(0, Convert.ToInt32(other.Tables[1].Rows[0][0]));
        }

        [Fact]
        public void BuildingIsAddedListedAndEdited()
        {
            string project = Unique("P");
            int projectid = NewProject(project);
            string name = Unique("B");
            int id = NewBuild(projectid, name);
            // A second building in the same project, so the filters must tell the two apart.
            NewBuild(projectid, Unique("B"));
            ShopsBuild bll = new ShopsBuild();

            // Filtering by both project and building name finds one row, and filtering by project
            // alone gives a total of two.
            DataSet byBoth = bll.GetListByPage(project, name, "1", "projectname", 1, 10);
            Assert.Single(byBoth.Tables[0].Rows);
            Assert.Equal(project, byBoth.Tables[0].Rows[0]["projectname"]);
            Assert.Equal(2, Convert.ToInt32(bll.GetListByPage(project, "", "1", "projectname", 1, 10).Tables[1].Rows[0][0]));

            CShopsBuild model = new CShopsBuild();
            model.buildid = id;
            model.projectid = projectid;
            model.buildname = name + "E";
            model.alllayer = 20;
            model.area = 900.5m;
            // Changes the name, the floor count and the area, and the decimal area keeps its
            // fraction.
            bll.Update(model);

            DataRow row = bll.GetListByUpdate(id.ToString()).Tables[0].Rows[0];
            Assert.Equal(name + "E", row["buildname"]);
            Assert.Equal(20, Convert.ToInt32(row["alllayer"]));
            Assert.Equal(900.5m, Convert.ToDecimal(row["area"]));
            // GetAllByProjectt returns the project's two buildings for company 1 and none for
            // company 2.
            Assert.Equal(2, bll.GetAllByProjectt("1", projectid.ToString()).Tables[0].Rows.Count);
            Assert.Empty(bll.GetAllByProjectt("2", projectid.ToString()).Tables[0].Rows);
        }

        [Fact]
        public void ShopIsAddedListedAndEdited()
        {
            string project = Unique("P");
            int projectid = NewProject(project);
            string build = Unique("B");
            int buildid = NewBuild(projectid, build);
            string name = Unique("S");
            CShops model = new CShops();
            model.buildid = buildid;
            model.shopsname = name;
            model.area = 45.5m;
            model.located = "1F-01";
            model.property = "Retail";
            model.paraid = 7;
            Shops bll = new Shops();
            bll.Insert(model);

            // Lists shops by project, building and shop name under company 1, and a shop name with
            // an extra X finds nothing.
            DataSet ds = bll.GetListByPage(project, build, name, "1", "projectname", 1, 10);
            Assert.Single(ds.Tables[0].Rows);
            Assert.Equal(1, Convert.ToInt32(ds.Tables[1].Rows[0][0]));
            Assert.Empty(bll.GetListByPage(project, build, name + "X", "1", "projectname", 1, 10).Tables[0].Rows);
            // The new shop's id comes from the list row, not from Insert.
            int id = Convert.ToInt32(ds.Tables[0].Rows[0]["shopsid"]);

            model.shopsid = id;
            model.shopsname = name + "E";
            // Setting paraid to null is expected to store a database null, which reads back as
            // DBNull.Value.
            model.paraid = null;
            bll.Update(model);

            DataRow row = bll.GetListByUpdate(id.ToString()).Tables[0].Rows[0];
            Assert.Equal(name + "E", row["shopsname"]);
            Assert.Equal(45.5m, Convert.ToDecimal(row["area"]));
            Assert.Equal(DBNull.Value, row["paraid"]);
            // The edit row also carries the name of the project, reached through the shop's
            // building.
            Assert.Equal(project, row["projectname"]);
        }

        [Fact]
        public void PriceParametersOfAProject()
        {
            string project = Unique("P");
            int projectid = NewProject(project);
            // With TableText set, ExecuteScalar returns the id of the inserted row.
            DataBaseTool db = new DataBaseTool();
            // Rows are inserted directly through DataBaseTool, since IShopsPricePara has no
            // insert.
            db.CommandText = "INSERT INTO tbl_shopspricepara (projectid, parentid, paraname, paravalue, resultvalue)"
                + " VALUES (@projectid, 0, 'Rent', 10, 100)";
            db.TableText = "tbl_shopspricepara";
            db.ParameterAdd("projectid", projectid);
            db.Open();
            int rent;
            try { rent = Convert.ToInt32(db.ExecuteScalar()); } finally { db.Close(); }
            db = new DataBaseTool();
            // The Deposit row points to Rent through parentid, forming a two-level parameter tree.
            db.CommandText = "INSERT INTO tbl_shopspricepara (projectid, parentid, paraname, paravalue, resultvalue)"
                + " VALUES (@projectid, @parentid, 'Deposit', 2, 20)";
            db.ParameterAdd("projectid", projectid);
            db.ParameterAdd("parentid", rent);
            db.Open();
            try { db.ExecuteNonQuery(); } finally { db.Close(); }

            // GetAllByProject returns both rows of the project.
            DataTable byProject = new ShopsPricePara().GetAllByProject(projectid.ToString()).Tables[0];
            Assert.Equal(2, byProject.Rows.Count);

            // GetAllListOnTable returns a DataTable directly, with the project name joined in and
            // each row's paraid and parentid.
            DataTable table = new ShopsPricePara().GetAllListOnTable(projectid.ToString(), "1");
            Assert.Equal(2, table.Rows.Count);
            DataRow child = table.Select("paraname='Deposit'")[0];
            Assert.Equal(project, child["projectname"]);
            Assert.Equal(rent, Convert.ToInt32(table.Select("paraname='Rent'")[0]["paraid"]));
            Assert.Equal(rent, Convert.ToInt32(child["parentid"]));

            // Without a project, the list holds the company's parameters and no other company's.
            Assert.NotEmpty(new ShopsPricePara().GetAllListOnTable("", "1").Select("paraid=" + rent));
            Assert.Empty(new ShopsPricePara().GetAllListOnTable("", "2").Select("paraid=" + rent));
        }
    }
}
