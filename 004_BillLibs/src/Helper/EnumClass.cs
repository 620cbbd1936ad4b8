/*
 * Groups the enumerations used to tag data rows, tree nodes, cost categories, calculation modes,
 * bid price attributes and project specialities, all nested in one class so they are referenced as
 * EnumClass.Name.
 */
namespace Bid.Common.Helper
{
    public class EnumClass
    {
        /// <summary>
        /// DataState
        /// </summary>
        public enum DataStates : int
        {
            Normal = 0,
            /// <summary>
            /// Implicit values follow Normal = 0, so Modify is 1, Add 2 and Deleted 3. Inserting a
            /// member here shifts every later number.
            /// </summary>
            Modify,
            Add,
            Deleted
        }

        /// <summary>
        /// TvItemModeType
        /// </summary>
        public enum TVDataType
        {
            Bill = 0,
            Method,
            Other,
            OtherCost,
            BasicList,
            PrjSum,
            Fees,
            Taxes,
            Sbqd,
            //清单校验程序的树和节点类型
            BidderFileCheck,
            /// <summary>
            /// Csxm is pinned to BidderFileCheck, so both equal 9 and numbering resumes from there:
            /// Qtxm is 10, Sblx 11, and so on up to SingleProject at 22.
            /// </summary>
            Csxm = BidderFileCheck,
            Qtxm,
            Sblx,
            Err,
            MaterialFees,
            Unit,
            BuildProject,
            ZSProject,
            SBProject,
            RCJ,
            Sbsj,
            FeeRate,
            OtherItem,
            SingleProject,
            //分部分项、措施项目的树按基本信息建立，含清单节点
            BaseInfo = BidderFileCheck
        }

        /// <summary>
        /// MethodDataType
        /// </summary>
        public enum MethodDataType
        {
            Method = 21,
            MethodSafe,
            MethodDJ,
            MethodZJ
        }

        /// <summary>
        /// OtherDataType
        /// </summary>
        public enum OtherDataType
        {
            ProfitAmount = 2,
            MainMaterialPrice,
            /// <summary>
            /// MainMaterialPrice follows ProfitAmount as 3, ProjectMainPrice follows 34 as 35, and
            /// ZhiDJE follows 351 as 352. The remaining members carry explicit numbers, and no
            /// number is repeated.
            /// </summary>
            MaterialMainPrice = 34,
            ProjectMainPrice,
            ZanDJE = 351,
            ZhiDJE,

            LaborFee = 1,
            Labor = 12,
            Material,
            MachineFee = 11,
            ZCBFWF = 7,
            Miscellaneous = 0
        }

        /// <summary>
        /// SubDataTypes
        /// </summary>
        public enum SubDataTypes
        {
            Labor = 1,
            Material = 2,
            MainMaterial = 3,
            Machine = 5,
            /// <summary>
            /// Declaration order differs from numeric order: Equipment is 4 and Machine is 5.
            /// </summary>
            Equipment = 4,
            Quota = 9
        }

        /// <summary>
        /// SubDataTypesZh
        /// </summary>
        public enum SubDataTypesZh
        {
            人工 = 1,
            /// <summary>
            /// 材料 and 主材 take 2 and 3 implicitly, giving the same numbers as SubDataTypes member
            /// for member, so a cast between the two enums keeps the value.
            /// </summary>
            材料,
            主材,
            机械 = 5,
            设备 = 4,
            定额 = 9
        }

        /// <summary>
        /// CalcMode
        /// </summary>
        public enum CalcMode
        {
            CAll = 1,
            CSelf,
            CChilds
        }

        /// <summary>
        /// DataType
        /// </summary>
        public enum DataTypes
        {
            DivisionItem = 0,
            Bill,
            Quota,
            ManagementFee,
            BillLaborMaterialMachine,
            Other,
            TemporaryWorks,
            CalcMeasures,
            UnitProject,
            SingleProject
        }

        /// <summary>
        /// coord type
        /// </summary>
        public enum CalcBaseTypes
        {
            ZjfBase = 1,
            RgfBase = 2
        }

        /// <summary>
        /// ZbAttribType
        /// </summary>
        public enum ZbAttrib
        {
            Null = 0,
            TentativePrice,
            AppointPrice,
            NeedPrice
        }

        /// <summary>
        /// SpecType
        /// </summary>
        public enum SpecType
        {
            无 = 0,
            建筑工程,
            安装工程,
            园林绿化工程,
            市政工程,
            市政养护,
            装饰装修工程,
            人防工程,
            矿山工程,
            水利建筑,
            水利安装,
            仿古建筑工程,
            构筑物工程,
            城市轨道交通工程,
            爆破工程,
            房屋修缮工程
        }

        /// <summary>
        /// active state define 
        /// </summary>
        public enum State
        {
            Normal = 0,
            Focused,
            LostFocused,
            MouseEnter
        }

    }

}
