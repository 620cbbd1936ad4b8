using System;
using System.Collections;
using System.Data;
using Bid.Common.Helper;

namespace Bid.Common.Data.Rules
{
    /// <summary>
    /// 清单结构树节点：标题行下挂清单，UpdateSum 把下级合价汇总到标题行
    /// </summary>
    public class BillStructNode : IDisposable
    {
        private DataRow m_Row;
        private ArrayList m_SubNodes = new ArrayList();

        //需要更新的节点
        public bool bUpdate = false;

        public BillStructNode(DataRow row)
        {
            m_Row = row;
        }

        public void AddSubNode(BillStructNode node)
        {
            m_SubNodes.Add(node);
        }

        public int Count
        {
            get { return m_SubNodes.Count; }
        }

        public BillStructNode this[int index]
        {
            get { return (BillStructNode)m_SubNodes[index]; }
        }

        public void Clear()
        {
            m_SubNodes.Clear();
        }

        //返回本节点合价，有下级时先汇总下级
        public double UpdateSum()
        {
            if (Count == 0)
                return m_Row == null ? 0 : ConvertType.Convert2Double(m_Row[BillData.Total_FIELD]);

            double sum = 0;
            foreach (BillStructNode node in m_SubNodes)
                sum += node.UpdateSum();
            if (m_Row != null)
                m_Row[BillData.Total_FIELD] = sum;
            return sum;
        }

        public void Dispose()
        {
            foreach (BillStructNode node in m_SubNodes)
                node.Dispose();
            m_SubNodes.Clear();
            m_Row = null;
        }
    }
}
