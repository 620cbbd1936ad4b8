/*
 * Holds flat price records (Zgcl) and builds an in-memory project tree from the tables of a
 * BidderPrjData. BuildTree clears the reused root and fills it from the first project-info row.
 * SNEBuildTree then adds one child per single-node row, UNBuildTree adds the unit rows whose
 * single code matches, and YLNode hangs leaf nodes taken from PEngNodeTable or CsPEngNodeTable.
 * The treeType field set by BuildTree is read by all three helpers to choose which placeholder and
 * leaf nodes appear, so the helpers depend on BuildTree having run first. Children are kept in a
 * typed CollectionBase wrapper.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace Bid.Bidder.Data
{
	using Helper = Bid.Common.Helper;

	#region 人材机数据结构
	
	/// <summary>
	/// Plain record with no logic: RCJTotal and ZGTotal are stored as assigned, and nothing in this
	/// class derives them from price and amount.
	/// </summary>
	public class Zgcl
	{
		private string mBillGuid;
		private string mBillIdx;

		private string mBillCode;
		private string mBillName;

		private bool mHaveRCJ;
		private bool mHaveDE;
		private bool mHaveEcfx;

		private string mRCJAttr;
		private string mRCJCode;
		private string mRCJName;
		private string mRCJSpec;
		private string mRCJUnit;
		private double mRCJPrice;
		//工程量
		private double mRCJAmount;
		private double mRCJTotal;
		//暂估
		private double mZGPrice;
		//暂估
		private double mZGTotal;

		public string BillGuid
		{
			get
			{
				return mBillGuid;
			}
			set
			{
				mBillGuid = value;
			}
		}
		public string BillIdx
		{
			get
			{
				return mBillIdx;
			}
			set
			{
				mBillIdx = value;
			}
		}


		public string BillCode
		{
			get
			{
				return mBillCode;
			}
			set
			{
				mBillCode = value;
			}
		}
		public string BillName
		{
			get
			{
				return mBillName;
			}
			set
			{
				mBillName = value;
			}
		}

		public bool haveRCJ
		{
			get
			{
				return mHaveRCJ;
			}
			set
			{
				mHaveRCJ = value;
			}
		}

		public bool haveDE
		{
			get
			{
				return mHaveDE;
			}
			set
			{
				mHaveDE = value;
			}
		}

		public bool haveEcfx
		{
			get
			{
				return mHaveEcfx;
			}
			set
			{
				mHaveEcfx = value;
			}
		}
		
		public string RCJAttr
		{
			get
			{
				return mRCJAttr;
			}
			set
			{
				mRCJAttr = value;
			}
		}
		public string RCJCode
		{
			get
			{
				return mRCJCode;
			}
			set
			{
				mRCJCode = value;
			}
		}
		public string RCJName
		{
			get
			{
				return mRCJName;
			}
			set
			{
				mRCJName = value;
			}
		}
		public string RCJSpec
		{
			get
			{
				return mRCJSpec;
			}
			set
			{
				mRCJSpec = value;
			}
		}
		public string RCJUnit
		{
			get
			{
				return mRCJUnit;
			}
			set
			{
				mRCJUnit = value;
			}
		}
		public double RCJPrice
		{
			get
			{
				return mRCJPrice;
			}
			set
			{
				mRCJPrice = value;
			}
		}
		public double RCJAmount
		{
			get
			{
				return mRCJAmount;
			}
			set
			{
				mRCJAmount = value;
			}
		}
		public double RCJTotal
		{
			get
			{
				return mRCJTotal;
			}
			set
			{
				mRCJTotal = value;
			}
		}
		public double ZGPrice
		{
			get
			{
				return mZGPrice;
			}
			set
			{
				mZGPrice = value;
			}
		}
		public double ZGTotal
		{
			get
			{
				return mZGTotal;
			}
			set
			{
				mZGTotal = value;
			}
		}
	}
	#endregion
	#region 项目数据结构定义
	public class BidderPrjDataStruct
	{
		/// <summary>
		/// Set by BuildTree and read by SNEBuildTree, UNBuildTree and YLNode to decide which
		/// placeholder, fixed and leaf nodes are created.
		/// </summary>
		public Helper.EnumClass.TVDataType treeType;
		
		/// <summary>
		/// Created once in the constructor and cleared rather than replaced by BuildTree, so a
		/// reference obtained from RootNode stays the live root across rebuilds.
		/// </summary>
		BidderPrjDataNode mRootNode;
		public BidderPrjDataNode RootNode
		{
			get 
			{
				return mRootNode; 
			}
		}

		public BidderPrjDataStruct()
		{
			mRootNode = new BidderPrjDataNode();
		}
		/// <summary>
		/// 根据Code 获取node
		/// </summary>
		/// <param name="tn"></param>
		/// <param name="Code"></param>
		/// <returns></returns>
		public static BidderPrjDataNode FindNodeByCode(BidderPrjDataNodeCollection tn, string Code)
		{
			// Searches only the given level, not descendants; the first match wins when codes
			// repeat, and null means no match. An empty Code matches placeholder nodes, which are
			// created with Code "".
			foreach (BidderPrjDataNode cn in tn)
			{
				if (cn.Code == Code)
				{
					return cn;
				}
			}
			return null;
		}
		/// <summary>
		/// 根据Name 获取node
		/// </summary>
		/// <param name="tn"></param>
		/// <param name="sName"></param>
		/// <returns></returns>
		public static BidderPrjDataNode FindNodeByName(BidderPrjDataNodeCollection tn, string sName)
		{
			// Same one-level, first-match scan as FindNodeByCode, compared on Name; returns null
			// when nothing matches.
			foreach (BidderPrjDataNode cn in tn)
			{
				if (cn.Name == sName)
				{
					return cn;
				}
			}
			return null;
		}


		/// <summary>
		/// 获取某一节点下的子节点的数量
		/// </summary>
		/// <param name="bn"></param>
		/// <returns></returns>
		public static int GetChildCount(BidderPrjDataNode bn)
		{
			// Counts by enumerating the child collection, giving the same value as its Count.
			int nCount = 0;
			foreach (BidderPrjDataNode cn in bn.Nodes)
			{
				nCount++;
			}
			return nCount;
		}
		/// <summary>
		/// 判断指定节点是否拥有子节点
		/// </summary>
		/// <param name="bn"></param>
		/// <returns></returns>
		public static bool GetHasChild(BidderPrjDataNode bn)
		{
			// True as soon as the node has at least one direct child; descendants are not checked.
			int nCount = 0;
			foreach (BidderPrjDataNode cn in bn.Nodes)
			{
				nCount++;
			}
			if (nCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/*************************************
		 * 构造树
		 * 
		 * *********************************/
		public bool BuildTree(BidderPrjData pd, Helper.EnumClass.TVDataType tType)
		{
			bool flag = false;
			treeType = tType;
			// The root is cleared before the empty-table check, so a false return leaves an empty
			// root rather than the previous tree.
			mRootNode.Clear();
			if (pd.PrjInfoTable.Rows.Count <= 0)
			{
				return flag;
			}
			// Only the first project-info row is used; any further rows are ignored.
			DataRow dr = pd.PrjInfoTable.Rows[0];
			mRootNode.Code = dr[BidderPrjData.PrjCode_FIELD].ToString();
			mRootNode.Name = dr[BidderPrjData.PrjName_FIELD].ToString();
			mRootNode.Total = 0;
			mRootNode.NodeType = BidderPrjDataType.Project;
			mRootNode.ID = dr[BidderPrjData.PrjID_FIELD].ToString();
			// HasDtxm is true whenever SingleNodeTable has any rows at all, whatever those rows
			// contain.
			if (pd.SingleNodeTable.Rows.Count > 0)			//将单项节点是否存在电子签名文件记录
			{
				mRootNode.HasDtxm = true;
			}
			else
			{
				mRootNode.HasDtxm = false;
			}
			// For every tree type except BaseInfo and RCJ, a "预留" placeholder becomes the root's
			// first child, ahead of the single nodes added below. Only Sbsj fills it, calling
			// YLNode with both codes empty, which produces project-level entries.
			if (treeType != Helper.EnumClass.TVDataType.BaseInfo && treeType != Helper.EnumClass.TVDataType.RCJ)
			{
				BidderPrjDataNode bddn = new BidderPrjDataNode();
				bddn.NodeType = BidderPrjDataType.Project;
				bddn.ID = "";
				bddn.ParentCode = "";
				bddn.Code = "";
				bddn.Name = "预留";
				bddn.Total = 0;
				mRootNode.Nodes.Add(bddn);
				if (treeType == Helper.EnumClass.TVDataType.Sbsj)
				{
					YLNode(pd, bddn, "", "");
				}
			}
			SNEBuildTree(pd, mRootNode, "");
			flag = true;
			return flag;
		}
		/// <summary>
		/// Adds every single-node row under the given node. Outside BaseInfo and RCJ, each one gets
		/// a "预留" child carrying the same ID and Code, which Sbsj fills with single-level entries.
		/// Unit nodes are added after that child.
		/// </summary>
		private void SNEBuildTree(BidderPrjData pd, BidderPrjDataNode node, string sSingleCode)
		{
			foreach (DataRow dr in pd.SingleNodeTable.Rows)
			{
				BidderPrjDataNode bddn = new BidderPrjDataNode();
				bddn.NodeType = BidderPrjDataType.SingleNode;
				bddn.ID = dr[BidderPrjData.SnID_FIELD].ToString();
				bddn.ParentCode = "";
				bddn.Code = dr[BidderPrjData.SnCode_FIELD].ToString();
				bddn.Name = dr[BidderPrjData.SnName_FIELD].ToString();
				bddn.Total = 0;
				bddn.DtxmCount = 1;
				node.Nodes.Add(bddn);
				if (treeType != Helper.EnumClass.TVDataType.BaseInfo && treeType != Helper.EnumClass.TVDataType.RCJ)
				{
					BidderPrjDataNode bddn2 = new BidderPrjDataNode();
					bddn2.NodeType = BidderPrjDataType.SingleNode;
					bddn2.ID = dr[BidderPrjData.SnID_FIELD].ToString();
					bddn2.ParentCode = "";
					bddn2.Code = dr[BidderPrjData.SnCode_FIELD].ToString();
					bddn2.Name = "预留";
					bddn2.Total = 0;
					bddn.Nodes.Add(bddn2);
					if (treeType == Helper.EnumClass.TVDataType.Sbsj)
					{
						YLNode(pd, bddn2, bddn.Code, "");
					}
				}
				UNBuildTree(pd, bddn, bddn.Code);
			}
		}
		/// <summary>
		/// The parameter holds the parent single node's code and is matched against
		/// UnSingleCode_FIELD. Only BaseInfo and Sbsj trees get leaf nodes under units; RCJ and
		/// other types stop at the unit level.
		/// </summary>
		private void UNBuildTree(BidderPrjData pd, BidderPrjDataNode node, string sUnitCode)
		{
			foreach (DataRow dr in pd.UnitNodeTable.Rows)
			{
				if (dr[BidderPrjData.UnSingleCode_FIELD].ToString() == sUnitCode)
				{
					BidderPrjDataNode bddn = new BidderPrjDataNode();
					bddn.ID = dr[BidderPrjData.UnCode_FIELD].ToString();
					bddn.ParentCode = sUnitCode;
					bddn.Code = dr[BidderPrjData.UnCode_FIELD].ToString();
					bddn.Name = dr[BidderPrjData.UnName_FIELD].ToString();
					bddn.Total = 0;
					bddn.NodeType = BidderPrjDataType.UnitNode;
					node.Nodes.Add(bddn);
					if (treeType == Helper.EnumClass.TVDataType.BaseInfo || treeType == Helper.EnumClass.TVDataType.Sbsj)
					{
						YLNode(pd, bddn, sUnitCode, bddn.Code);
					}
				}
			}
		}
		/// <summary>
		/// UnitCode receives a single node's code and PEngCode a unit node's code. Empty values
		/// select the level: both empty means project, only PEngCode empty means single node,
		/// otherwise unit.
		/// </summary>
		private void YLNode(BidderPrjData pd, BidderPrjDataNode node, string UnitCode, string PEngCode)
		{
			// Sbsj adds two fixed nodes, then matching CsPEngNodeTable rows under the second one.
			// Every other tree type adds matching PEngNodeTable rows directly under the node.
			if (treeType == Helper.EnumClass.TVDataType.Sbsj)
			{
				BidderPrjDataNode bddn = new BidderPrjDataNode();
				bddn.ID = "dzqm00";
				bddn.Name = "单位清单信息";
				bddn.Type = "";
				bddn.Total = 0;
				bddn.DataFileName = "";

				if (UnitCode == "" && PEngCode == "")
				{
					bddn.NodeType = BidderPrjDataType.Project;
					bddn.Code = UnitCode;
					bddn.ParentCode = "";
				}
				else if (UnitCode != "" && PEngCode == "")
				{
					bddn.NodeType = BidderPrjDataType.SingleNode;
					bddn.Code = UnitCode;
					bddn.ParentCode = "";
				}
				else
				{
					bddn.NodeType = BidderPrjDataType.UnitNode;
					bddn.Code = PEngCode;
					bddn.ParentCode = UnitCode;
				}
				node.Nodes.Add(bddn);
				BidderPrjDataNode bddn2 = new BidderPrjDataNode();
				bddn2.ID = "dzqm01";
				// The ParentCode and Code set here are replaced by whichever level branch runs
				// next.
				bddn2.ParentCode = PEngCode;
				bddn2.Code = "dzqm01";
				bddn2.Name = "单位清单综合单价";
				bddn2.Type = "";
				bddn2.Total = 0;
				bddn2.DataFileName = "";
				if (UnitCode == "" && PEngCode == "")
				{
					bddn2.NodeType = BidderPrjDataType.Project;
					bddn2.Code = UnitCode;
					bddn2.ParentCode = "";
				}
				else if (UnitCode != "" && PEngCode == "")
				{
					bddn2.NodeType = BidderPrjDataType.SingleNode;
					bddn2.Code = UnitCode;
					bddn2.ParentCode = "";
				}
				else
				{
					bddn2.NodeType = BidderPrjDataType.UnitNode;
					bddn2.Code = PEngCode;
					bddn2.ParentCode = UnitCode;
				}
				node.Nodes.Add(bddn2);
				foreach (DataRow dr in pd.CsPEngNodeTable.Rows)
				{
					// Rows must match both codes exactly, so at project level only rows whose
					// single and unit codes are both empty are taken.
					if (dr[BidderPrjData.PnSingleCode_FIELD].ToString() == UnitCode && dr[BidderPrjData.PnUnitCode_FIELD].ToString() == PEngCode)
					{
						BidderPrjDataNode bddn3 = new BidderPrjDataNode();
						bddn3.ID = dr[BidderPrjData.PnID_FIELD].ToString();
						bddn3.ParentCode = PEngCode;
						bddn3.Code = dr[BidderPrjData.PnCode_FIELD].ToString();
						bddn3.Name = dr[BidderPrjData.PnName_FIELD].ToString();
						bddn3.Type = dr[BidderPrjData.PnType_FIELD].ToString();
						bddn3.Total = 0;
						// For example, single "01", unit "0101" and row code "001" give
						// "01_0101_001.qmdt".
						bddn3.DataFileName = UnitCode + "_" + PEngCode + "_" + bddn3.Code + ".qmdt";
						bddn3.NodeType = BidderPrjDataType.PEngNode;
						bddn2.Nodes.Add(bddn3);
					}
				}
			}
			else
			{
				foreach (DataRow dr in pd.PEngNodeTable.Rows)
				{
					if (dr[BidderPrjData.PnSingleCode_FIELD].ToString() == UnitCode && dr[BidderPrjData.PnUnitCode_FIELD].ToString() == PEngCode)
					{
						BidderPrjDataNode bddn = new BidderPrjDataNode();
						bddn.ID = dr[BidderPrjData.PnID_FIELD].ToString();
						bddn.ParentCode = PEngCode;
						bddn.Code = dr[BidderPrjData.PnCode_FIELD].ToString();
						bddn.Name = dr[BidderPrjData.PnName_FIELD].ToString();
						bddn.Type = dr[BidderPrjData.PnType_FIELD].ToString();
						bddn.Total = 0;
						// Same naming as the Sbsj branch but with the .qmtb extension, e.g.
						// "01_0101_001.qmtb".
						bddn.DataFileName = UnitCode + "_" + PEngCode + "_" + bddn.Code + ".qmtb";
						bddn.NodeType = BidderPrjDataType.PEngNode;
						node.Nodes.Add(bddn);
					}
				}
			}
		}
	}
	#endregion
	
	#region 清单数据结构
	
	public class BidderPrjDataNode
	{
		//ID			单项/单位/分部分项 工程的BillID
		//Code			单项/单位   工程的ProjectNumber
		//				分部/子目          的SUDivWorkCode
		public string ID;
		public string ParentCode;
		public string Code;
		public string Name;
		public string Type;
		public BidderPrjDataType NodeType;

		/// <summary>
		/// Every builder in this file sets Total to 0, so it carries no amount unless other code
		/// assigns one.
		/// </summary>
		public double Total;
		public bool HasDtxm;
		/// <summary>
		/// Starts at 1 from both the constructor and Clear, and single nodes also set it to 1.
		/// </summary>
		public int DtxmCount;
		public string DataFileName;
		public int ImageIndex;
		public int SelectedImageIndex;
		public BidderPrjDataNodeCollection Nodes;

		/// <summary>
		/// Keeps the same Nodes collection instance and only empties it. ImageIndex and
		/// SelectedImageIndex are not reset.
		/// </summary>
		public void Clear()
		{
			ID = "";
			ParentCode = "";
			Code = "";
			Name = "";
			Type = "";
			NodeType = BidderPrjDataType.None;
			Total = 0;
			DtxmCount = 1;
			DataFileName = "";
			HasDtxm = false;
			Nodes.Clear();
		}
		public override string ToString()
		{
			string str = string.Format("ID = {0}, PID = {1}, Code = {2}  , Name = {3}, Total = {4}",
				NodeType,ID,Code,Name,Total);

			if (HasDtxm)
			{
				str += ", 有电子签名数据";
			}
			
			// Recursive: each child's own ToString also lists its children, so the text covers the
			// whole subtree and grows with it.
			foreach (BidderPrjDataNode bddn in Nodes)
			{
				str += "\r\n 子节点" + bddn.ToString();
			}
			return str;
		}
        	/// <summary>
		/// 获取子节点数量
		/// </summary>
		/// <returns></returns>
		public int ChildCount()
		{
			// Same enumeration count as the static GetChildCount, taken on this node's direct
			// children.
			int nCount = 0;
			foreach (BidderPrjDataNode cn in Nodes)
			{
				nCount++;
			}
			return nCount;
		}
		/// <summary>
		/// 判定是否拥有子节点
		/// </summary>
		/// <returns></returns>
		public bool HasChild()
		{
			// Only direct children count; an empty collection gives false.
			int nCount = 0;
			foreach (BidderPrjDataNode cn in Nodes)
			{
				nCount++;
			}
			if (nCount > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// NodeType stays at the enum's default value, while Total, HasDtxm and the image indexes
		/// keep their zero or false defaults. The child collection is created here, so Nodes is
		/// never null after construction.
		/// </summary>
		public BidderPrjDataNode()
		{
			ID = "";
			ParentCode = "";
			Code = "";
			Name = "";
			Type = "";
			DtxmCount = 1;
			DataFileName = "";
			Nodes = new BidderPrjDataNodeCollection();
		}
	}
	#region BidderPrjDataNodeCollection
	/// <summary>
	/// Typed wrapper over CollectionBase's inner List. The indexer casts each stored item back to
	/// BidderPrjDataNode.
	/// </summary>
	public  class BidderPrjDataNodeCollection : CollectionBase
	{
		public BidderPrjDataNode this[int index]
		{
			get 
			{
				return (BidderPrjDataNode) List[index];
			}
			set
			{
				List[index] = value;
			}
		}
		/// <summary>
		/// 向列表添加一节点
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public int Add(BidderPrjDataNode node)
		{ 
			// Returns the index at which the node was stored, which is the end of the list.
			return List.Add(node); 
		}

		/// <summary>
		/// 从列表中移除一节点
		/// </summary>
		/// <param name="node"></param>
		public void Remove(BidderPrjDataNode node)
		{
			// IndexOf compares with Equals, which BidderPrjDataNode does not override, so a node
			// is found by reference. A node that is not in the list is ignored without error.
			int index = List.IndexOf(node);
			if (index != -1)
			{
				RemoveAt(index);
			}
		}
	}

	#endregion
	#endregion

}
