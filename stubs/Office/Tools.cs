// Stand-in for the VSTO runtime's shared parts (Microsoft.Office.Tools, Microsoft.Office.Tools.Ribbon,
// Microsoft.VisualStudio.Tools.Applications.Runtime): the Actions pane, the cached-data host, the ribbon
// factory types and the entry points the host calls to start a host item. Only what the workbooks call.
using System;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    // The document's task pane: a WinForms container that stacks the controls added to it top to bottom.
    public class ActionsPane : UserControl
    {
        public ActionsPane()
        {
            AutoScroll = true;
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(true);

        protected override void OnLayout(LayoutEventArgs e)
        {
            int top = AutoScrollPosition.Y;
            foreach (Control control in Controls)
            {
                if (!control.Visible)
                    continue;
                control.Location = new System.Drawing.Point(0, top);
                top += control.Height;
            }
            base.OnLayout(e);
        }
    }

    // Data cached in the document; the stand-in document caches nothing, so DataHost is null.
    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonFactory
    {
    }

    public abstract class RibbonCollectionBase
    {
        protected RibbonCollectionBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        internal RibbonFactory Factory { get; }
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }

    // How the host starts and ends a host item (the workbook or a sheet): after the constructor, Initialize,
    // InitializeDataBindings and FinishInitialization (which raises Startup); at the end OnShutdown.
    public interface IEntryPoint
    {
        void Initialize();
        void InitializeDataBindings();
        void FinishInitialization();
        void OnShutdown();
    }
}
