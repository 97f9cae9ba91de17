// Stand-in for DSkin.dll (DSkin.Controls, tree): a scrolling panel that lays its nodes out as rows, top to bottom.
// Each node's row (Item) holds an instance of the node's template control at Controls[0]; a click anywhere in the
// row raises the template's, the row's and the node's MouseClick with DuiObject = the node.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>节点集合：加入的节点以集合的所有者（树或父节点）为 ParentNode</summary>
    internal class TreeNodeCollection : Collection<DSkinTreeViewNode>
    {
        private readonly object owner;

        internal TreeNodeCollection(object owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, DSkinTreeViewNode item)
        {
            base.InsertItem(index, item);
            item.ParentNode = owner;
            Changed();
        }

        protected override void SetItem(int index, DSkinTreeViewNode item)
        {
            this[index].ParentNode = null;
            base.SetItem(index, item);
            item.ParentNode = owner;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].ParentNode = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (DSkinTreeViewNode node in this)
            {
                node.ParentNode = null;
            }
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            DSkinTreeView tree = owner as DSkinTreeView ?? ((DSkinTreeViewNode)owner).TreeView;
            if (tree != null)
            {
                tree.RequestLayout();
            }
        }
    }

    public class DSkinTreeView : Panel, ISupportInitialize
    {
        private const int Indent = 16;
        private bool layoutPending;

        public DSkinTreeView()
        {
            Nodes = new TreeNodeCollection(this);
            AutoScroll = true;
            BackColor = Color.White;
        }

        public Collection<DSkinTreeViewNode> Nodes { get; private set; }

        public Image OpenNormal { get; set; }
        public Image CloseNormal { get; set; }
        public Color ItemSelectedBackColor { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>节点变动后重排（推迟到消息循环，使模板的 Load 看到全部节点）</summary>
        internal void RequestLayout()
        {
            if (layoutPending)
            {
                return;
            }
            layoutPending = true;
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)LayoutNodes);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (layoutPending)
            {
                BeginInvoke((MethodInvoker)LayoutNodes);
            }
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            if (Nodes.Count > 0)
            {
                RequestLayout();
            }
        }

        private void LayoutNodes()
        {
            layoutPending = false;
            if (IsDisposed)
            {
                return;
            }
            List<Control> rows = new List<Control>();
            int y = AutoScrollPosition.Y;
            SuspendLayout();
            PlaceNodes(Nodes, 0, true, rows, ref y);
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (!rows.Contains(Controls[i]))
                {
                    Controls.RemoveAt(i);
                }
            }
            ResumeLayout();
        }

        private void PlaceNodes(IList<DSkinTreeViewNode> nodes, int depth, bool shown, List<Control> rows, ref int y)
        {
            foreach (DSkinTreeViewNode node in nodes)
            {
                DuiBaseControl item = node.Item;
                DSkinTreeViewNodeTemplate template = item.Controls.Count > 0 ? item.Controls[0] as DSkinTreeViewNodeTemplate : null;
                int offset = template != null && template.AutoOffset ? depth * Indent : 0;
                int width = Math.Max(ClientSize.Width, 1);
                if (template != null)
                {
                    template.Location = new Point(offset, 0);
                    template.Width = Math.Max(template.Width, width - offset);
                    item.Height = template.Height;
                }
                item.Bounds = new Rectangle(0, y, width, item.Height);
                item.Visible = shown;
                if (shown)
                {
                    y += item.Height;
                }
                rows.Add(item);
                if (item.Parent != this)
                {
                    Controls.Add(item);
                }
                PlaceNodes(node.Nodes, depth + 1, shown && node.IsOpen, rows, ref y);
            }
        }
    }

    public class DSkinTreeViewNode
    {
        private Type template;
        private NodeItem item;

        public DSkinTreeViewNode()
        {
            Nodes = new TreeNodeCollection(this);
            Name = "";
            Text = "";
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public int Level { get; set; }

        /// <summary>是否展开</summary>
        public bool IsOpen { get; private set; }

        public Collection<DSkinTreeViewNode> Nodes { get; private set; }

        /// <summary>父节点，顶层节点为其所在的树</summary>
        public object ParentNode { get; internal set; }

        public DSkinTreeView TreeView
        {
            get
            {
                object parent = ParentNode;
                while (parent is DSkinTreeViewNode)
                {
                    parent = ((DSkinTreeViewNode)parent).ParentNode;
                }
                return parent as DSkinTreeView;
            }
        }

        /// <summary>节点模板的类型（DSkinTreeViewNodeTemplate 的子类）</summary>
        public Type Template
        {
            get { return template; }
            set
            {
                template = value;
                if (item != null)
                {
                    item.Controls.Clear();
                    AddTemplate();
                }
            }
        }

        public void SetTemplateType(Type type)
        {
            Template = type;
        }

        /// <summary>节点的行，Controls[0] 为模板实例</summary>
        public DuiBaseControl Item
        {
            get
            {
                if (item == null)
                {
                    item = new NodeItem(this);
                    AddTemplate();
                }
                return item;
            }
        }

        public DuiBaseControl DuiBaseControl
        {
            get { return Item; }
        }

        public event EventHandler<DuiMouseEventArgs> MouseClick;

        public void Open()
        {
            SetOpen(true);
        }

        public void Expand()
        {
            SetOpen(true);
        }

        public void Close()
        {
            SetOpen(false);
        }

        private void SetOpen(bool open)
        {
            IsOpen = open;
            DSkinTreeView tree = TreeView;
            if (tree != null)
            {
                tree.RequestLayout();
            }
        }

        private void AddTemplate()
        {
            if (template == null)
            {
                return;
            }
            DSkinTreeViewNodeTemplate control = (DSkinTreeViewNodeTemplate)Activator.CreateInstance(template);
            control.Node = this;
            item.Height = control.Height;
            item.Controls.Add(control);
            HookClicks(control);
        }

        private void HookClicks(Control control)
        {
            control.MouseClick += (s, e) => OnRowClick(e);
            foreach (Control child in control.Controls)
            {
                HookClicks(child);
            }
        }

        /// <summary>行内任一处的点击：依次触发模板、行与节点的 MouseClick</summary>
        private void OnRowClick(MouseEventArgs e)
        {
            DuiMouseEventArgs args = new DuiMouseEventArgs(e, this);
            if (item.Controls.Count > 0 && item.Controls[0] is DSkinTreeViewNodeTemplate)
            {
                ((DSkinTreeViewNodeTemplate)item.Controls[0]).RaiseMouseClick(args);
            }
            item.RaiseMouseClick(args);
            EventHandler<DuiMouseEventArgs> handler = MouseClick;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private class NodeItem : DuiBaseControl
        {
            private readonly DSkinTreeViewNode node;

            internal NodeItem(DSkinTreeViewNode node)
            {
                this.node = node;
            }

            protected override void OnDuiMouseClick(DuiMouseEventArgs e)
            {
                node.OnRowClick(e);
            }
        }
    }

    /// <summary>节点模板：树为每个节点建一个实例，显示时触发 Load</summary>
    public class DSkinTreeViewNodeTemplate : UserControl
    {
        public DSkinTreeViewNodeTemplate()
        {
            AutoOffset = true;
            BackColor = Color.White;
        }

        public DSkinTreeViewNode Node { get; internal set; }

        /// <summary>是否按节点层级自动缩进</summary>
        public bool AutoOffset { get; set; }

        public new event EventHandler<DuiMouseEventArgs> MouseClick;

        internal void RaiseMouseClick(DuiMouseEventArgs e)
        {
            EventHandler<DuiMouseEventArgs> handler = MouseClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
