/*
 * Stores a sample interface definition through the platform's business classes, reads it back as
 * DataTables, and hands those tables to WebPageCodeHelper to build three front-end source texts.
 * Main inserts the interface, two parameters, a root model with five field children and a response
 * link, all in one transaction, and the later queries run on that same transaction so they see
 * those rows. Print writes each text to the console and to the output folder.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using SuperMap.RealEstate.ServiceModel;

namespace FrameWork.Platform.Example
{
    /// <summary>
    /// 示例：存储一个接口定义，再由库生成 service.ts、data.d.ts 与 React 列表页 index.tsx
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Returns 1 after printing usage unless exactly one argument, the output folder, is given;
        /// otherwise it returns 0 once all three files have been written.
        /// </summary>
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono Example.exe <output folder>");
                return 1;
            }
            // CreateDirectory does nothing when the folder already exists, so repeated runs into
            // the same folder are fine.
            Directory.CreateDirectory(args[0]);

            // 事务不提交，结束时回滚：示例可重复运行
            using (Transaction transaction = new Transaction())
            {
                INTERFACE staffList = new INTERFACE(transaction) { INTERFACE_NAME = "获取列表【员工】", INTERFACE_ROUTE = "api/Staff/GetStaffList", INTERFACE_CONTROLLER = "Staff", INTERFACE_TYPE = 1 };
                staffList.Insert();
                new INTERFACEPARAMS(transaction) { INTERFACE_ID = staffList.INTERFACE_ID, INTERFACEPARAMS_NAME = "DEPT_ID", INTERFACEPARAMS_FORMAT = 1, INTERFACEPARAMS_COMMENT = "部门编号" }.Insert();
                new INTERFACEPARAMS(transaction) { INTERFACE_ID = staffList.INTERFACE_ID, INTERFACEPARAMS_NAME = "SearchKey", INTERFACEPARAMS_FORMAT = 0, INTERFACEPARAMS_COMMENT = "查询关键字" }.Insert();
                // Root of the response model; its PID of -1 is what keeps it out of the field
                // filter further down, which matches on this model's own ID.
                INTERFACEMODEL staffModel = new INTERFACEMODEL(transaction) { INTERFACEMODEL_PID = -1, INTERFACEMODEL_NAME = "StaffModel", INTERFACEMODEL_COMMENT = "员工", INTERFACEMODEL_FORMAT = 4 };
                staffModel.Insert();
                // Each row holds name, comment and format, with the format as text for short.Parse
                // below: "2" for ENTRY_DATE becomes 2, and a non-numeric entry would throw
                // FormatException.
                string[,] fields = { { "STAFF_ID", "员工编号", "1" }, { "STAFF_NAME", "员工姓名", "0" }, { "DEPT_ID", "部门编号", "1" }, { "STAFF_PHONE", "联系电话", "0" }, { "ENTRY_DATE", "入职日期", "2" } };
                for (int i = 0; i < fields.GetLength(0); i++)
                {
                    // Reads staffModel's ID after its Insert, so the children have to be inserted
                    // after the root.
                    new INTERFACEMODEL(transaction) { INTERFACEMODEL_PID = staffModel.INTERFACEMODEL_ID, INTERFACEMODEL_NAME = fields[i, 0], INTERFACEMODEL_COMMENT = fields[i, 1], INTERFACEMODEL_FORMAT = short.Parse(fields[i, 2]) }.Insert();
                }
                // Links the interface to the root model only, not to the individual field rows.
                new INTERFACERESPONSE(transaction) { INTERFACE_ID = staffList.INTERFACE_ID, INTERFACEMODEL_ID = staffModel.INTERFACEMODEL_ID }.Insert();

                // Nullable .Value throws InvalidOperationException if Insert left INTERFACE_ID
                // null.
                int interfaceId = staffList.INTERFACE_ID.Value;
                DataTable models = INTERFACE.GetInterfaceDatas(transaction, 5, interfaceId);
                DataTable parameters = INTERFACE.GetInterfaceDatas(transaction, 2, interfaceId);

                // The names StaffParams, Staff and StaffModel passed here are the same strings
                // used for the data model and the page model below.
                string service = WebPageCodeHelper.GetService(transaction, INTERFACE.GetInterfaceDatas(transaction, 0, interfaceId), null, "StaffParams", "Staff", "StaffModel").ToString();

                StringBuilder data = new StringBuilder();
                // The copy is what gets converted, so parameters stays as queried and can still be
                // passed as dtInterfaceParams in the page model.
                DataTable paramsModel = parameters.Copy();
                INTERFACE.ChangeInterfaceParamsToModel(paramsModel);
                WebPageCodeHelper.BuildDataModel(data, "员工查询参数", "StaffParams", paramsModel);
                WebPageCodeHelper.BuildDataModel(data, models);

                // Keeps only rows whose parent is the root model, which gives the five fields
                // without the root itself; CopyToDataTable throws InvalidOperationException when
                // no row matches.
                DataTable listFields = models.Select("INTERFACEMODEL_PID = " + staffModel.INTERFACEMODEL_ID).CopyToDataTable();
                CommonHelper.InitialIndexGridViewEx(listFields, null);
                foreach (DataRow row in listFields.Rows)
                {
                    row["ShowList"] = 1;
                }
                WebPageCodeModel page = new WebPageCodeModel
                {
                    HostInterfaceId = interfaceId,
                    InterfaceType = 1,
                    ListType = 1,
                    InterfaceClassName = "Staff",
                    InterfaceModelName = "StaffModel",
                    RelateClassName = "",
                    treeViewModel = new TreeViewModel { TreeViewWidth = "" },
                    interfaceNameSpaceModel = new InterfaceNameSpaceModel { txtInterfaceName = "getList", txtParamsName = "StaffParams", DDLUniqueName = "STAFF_ID" },
                    searchControlModel = new SearchControlModel { DDLsearchKeyValue = "", DDLselect = "", DDLStartDate = "", DDLEndDate = "" },
                    tableLayoutModel = new TableLayoutModel { TableTitle = "员工列表", TableToolBar = "", SummaryTitle = "", BtnNameToolBar = "", DrawerWidth = "", ShowPagination = true },
                    attachmentLayoutModel = new AttachmentLayoutModel { ShowAttachmentValue = "" },
                    dtInterfaceParams = parameters,
                    dtGVEModel = listFields,
                };
                string index = WebPageCodeHelper.GetIndex(null, page).ToString();

                Print(args[0], "service.ts", service);
                Print(args[0], "data.d.ts", data.ToString());
                Print(args[0], "index.tsx", index);
            }
            return 0;
        }

        /// <summary>
        /// Echoes the text to the console under a ==== header line naming the file, then saves the
        /// same text to folder/fileName.
        /// </summary>
        private static void Print(string folder, string fileName, string text)
        {
            Console.WriteLine("==== " + fileName);
            Console.WriteLine(text);
            CommonHelper.SaveFile(Path.Combine(folder, fileName), text);
        }
    }
}
