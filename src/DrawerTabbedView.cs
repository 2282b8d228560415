/*
 * Extends the DevExpress tabbed view so that a draw or VTK editor's own ribbon is merged into the
 * shared main Ribbon while its document is active or docked, and the ribbon is handed to a
 * neighbouring document when that editor starts floating. Documents whose control type is listed
 * in InvalidDocumentTypes cannot start floating or docking, and their activation handling is
 * skipped. Closed editors are disposed, and released controls are disposed rather than kept.
 * Ribbon must be assigned before any document floats or docks, since those paths use it without a
 * null check.
 */
using DevExpress.Utils.PropertyGridTools;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using System.Windows.Forms;
using UCDraw.UC;
using UCDraw.UC.UControl;
using static DevExpress.XtraEditors.Filtering.LocalizableFilterItemControl;
namespace IxnoNia
{
    /// <summary>
    /// 封装后的 DrawerTabbedView — 提供禁止浮动/跨容器拖拽文档等安全增强
    /// </summary>
    public class DrawerTabbedView : TabbedView
    {
        /// <summary>
        /// Raised last in activation, after any ribbon merge, and only when Ribbon is set. It is
        /// not raised for listed types, for a null document, or when the active floating editor is
        /// reactivated.
        /// </summary>
        public DocumentEventHandler OtherDocumentActivated { get; set; }

        public RibbonControl Ribbon { get; set; }

        /// <summary>
        /// 用户自定义的非法文档类型  --增加时注意增加 document的ProcessKeyDown
        /// </summary>
        public List<Type> InvalidDocumentTypes { get; set; } = new List<Type>();

        public DrawerTabbedView(IContainer container) : base(container)
        {
            // 订阅各种文档事件
            this.DocumentClosed += DrawerTabbedView_DocumentClosed;
            this.DocumentRemoved += DrawerTabbedView_DocumentRemoved;
            this.ControlReleasing += DrawerTabbedView_ControlReleasing;
        }

        /// 这个事件，其实在窗体拖动可以时不会触发。
        /// 但在，PanelGraph的拖动时会触发。
        /// 希望在blended canvas界面，禁用整个窗口的dock，即直接禁止窗体拖动，又能够使panelGraph无法停靠。
        private void DrawerTabbedView_ControlReleasing(object sender, ControlReleasingEventArgs e)
        {
            // With KeepControl false and DisposeControl true, the view disposes a released control
            // instead of handing it back.
            e.KeepControl = false;
            e.DisposeControl = true;
        }

        private void DrawerTabbedView_DocumentRemoved(object sender, DocumentEventArgs e)
        {
        }

        /// <summary>
        /// Turns off the five centre dock hints, so a dragged document cannot be dropped on the
        /// centre targets.
        /// </summary>
        private void DrawerTabbedView_ShowingDockGuides(object sender, ShowingDockGuidesEventArgs e)
        {
            e.Configuration.Disable(DockHint.Center);
            e.Configuration.Disable(DockHint.CenterLeft);
            e.Configuration.Disable(DockHint.CenterRight);
            e.Configuration.Disable(DockHint.CenterTop);
            e.Configuration.Disable(DockHint.CenterBottom);
        }

        private void DrawerTabbedView_DocumentClosed(object sender, DocumentEventArgs e)
        {
            disposeControls(e);
        }

        /// <summary>
        /// 用完了的绘图控件关掉，做内存垃圾回收
        /// </summary>
        /// <param name="e"></param>
        private void disposeControls(DocumentEventArgs e)
        {
            // Only the two editor types are disposed here; any other control in a closed document
            // is not.
            UCDrawEdit ucDrawEdit = e.Document.Control as UCDrawEdit;
            if (ucDrawEdit != null)
            {
                ucDrawEdit.Dispose();
                ucDrawEdit = null;
            }

            UCVtkEdit ucVtkEdit = e.Document.Control as UCVtkEdit;
            if (ucVtkEdit != null)
            {
                ucVtkEdit.Dispose();
                ucVtkEdit = null;
            }
        }

        protected override bool OnBeginFloating(BaseDocument document, FloatingReason reason)
        {
            // The match is on the exact runtime type, so subclasses of a listed type can still
            // float.
            if (InvalidDocumentTypes.Contains(document.Control.GetType()))
            {
                return false;
            }

            Document doc = document as Document;
            if (doc.Control is UCDrawEdit)
            {
                // The floating editor's ribbon leaves the main Ribbon; OnFloating later docks that
                // ribbon at the top of the floating window.
                Ribbon.UnMergeRibbon();
            }
            if (doc.Control is UCVtkEdit)
            {
                Ribbon.UnMergeRibbon();
            }

            //继续进行 Nei的 操作。
            Document docnei;
            // The neighbour's ribbon is merged so the main window shows the editor that stays
            // behind; with a single document there is no neighbour, and the main Ribbon stays
            // unmerged.
            BaseDocument[] documentsn = doc.Parent.Items.ToArray();
            docnei = GetNeighborDocument(documentsn, document) as Document;
            if (docnei != null && docnei.Control != null)
            {
                UCDrawEdit owner = docnei.Control as UCDrawEdit;
                if (owner != null)
                {
                    Ribbon.MergeRibbon(owner.ribbonMain);
                }
                UCVtkEdit ucVtkEdit = docnei.Control as UCVtkEdit;
                if (ucVtkEdit != null)
                {
                    Ribbon.MergeRibbon(ucVtkEdit.RibbonControlMain);
                }
            }

            return base.OnBeginFloating(document, reason);
        }

        protected override void OnDocumentDeactivated(BaseDocument document)
        {
            base.OnDocumentDeactivated(document);
        }

        protected override void OnDocumentActivated(BaseDocument document)
        {
            // Checked before base activation. Listed types neither activate nor raise
            // OtherDocumentActivated. A null document (no tab left) goes on to the null check below.
            if (document != null && InvalidDocumentTypes.Contains(document.Control.GetType()))
            {
              return;
            }

            base.OnDocumentActivated(document);

            if (document == null || Ribbon == null)
            {
                return;
            }

            if (document.Control is UCDrawEdit)
            {
                UCDrawEdit drawEdit = document.Control as UCDrawEdit;
                // If this editor is also the active floating document, its ribbon already sits in
                // its own window, so merging is skipped and OtherDocumentActivated is not raised.
                if (this.ActiveFloatDocument != null)
                {
                    UCDrawEdit floatEdit = this.ActiveFloatDocument.Control as UCDrawEdit;
                    if (drawEdit == floatEdit)
                    {
                        return;
                    }
                }
                this.BeginUpdate();
                if (drawEdit != null)
                {
                    // Merging only when a different ribbon is merged avoids repeat merges on
                    // reactivation; BeginUpdate and EndUpdate batch the layout change.
                    if (Ribbon.MergedRibbon != drawEdit.ribbonMain)
                    {
                        Ribbon.MergeRibbon(drawEdit.ribbonMain);
                    }
                }
                else
                {
                    Ribbon.UnMergeRibbon();
                }
                this.EndUpdate();
            }
            if (document.Control is UCVtkEdit)
            {
                UCVtkEdit ucvtkEdit = document.Control as UCVtkEdit;
                if (this.ActiveFloatDocument != null)
                {
                    UCVtkEdit floatEdit = this.ActiveFloatDocument.Control as UCVtkEdit;
                    if (ucvtkEdit == floatEdit)
                    {
                        return;
                    }
                }
                this.BeginUpdate();
                if (ucvtkEdit != null)
                {
                    if (Ribbon.MergedRibbon != ucvtkEdit.RibbonControlMain)
                    {
                        Ribbon.MergeRibbon(ucvtkEdit.RibbonControlMain);
                    }
                }
                else
                {
                    Ribbon.UnMergeRibbon();
                }
                this.EndUpdate();
            }

            OtherDocumentActivated?.Invoke(this, new DocumentEventArgs(document));
        }

        /// <summary>
        /// 开始拖动时触发事件
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        protected override bool OnBeginDocking(BaseDocument document)
        {
            if (InvalidDocumentTypes.Contains(document.Control.GetType()))
            {
                return false; // 禁止 dock
            }
            return base.OnBeginDocking(document);
        }

        protected override void OnEndDocking(BaseDocument document)
        {
            // On docking back, the editor's ribbon is merged, or the main Ribbon is unmerged for
            // other controls, before base.OnEndDocking, all inside one update batch.
            this.BeginUpdate();

            UCDrawEdit owner = document.Control as UCDrawEdit;
            if (owner != null)
            {
                Ribbon.MergeRibbon(owner.ribbonMain);
            }
            else
            {
                UCVtkEdit vtkControl = document.Control as UCVtkEdit;
                if (vtkControl != null)
                {
                    Ribbon.MergeRibbon(vtkControl.RibbonControlMain);
                }
                else
                {
                    Ribbon.UnMergeRibbon();
                }
            }

            base.OnEndDocking(document);

            this.EndUpdate();
        }

        protected override void OnFloating(BaseDocument document)
        {
            base.OnFloating(document);
            UCDrawEdit owner = document.Control as UCDrawEdit;
            if (owner != null)
            {
                // Dock Top combined with SendToBack makes this ribbon dock first in WinForms
                // z-order, so it takes the top edge of the floating window above the editor's
                // other docked content.
                owner.ribbonMain.Dock = System.Windows.Forms.DockStyle.Top;
                owner.ribbonMain.SendToBack();
            }

            UCVtkEdit vtkControl = document.Control as UCVtkEdit;
            if (vtkControl != null)
            {
                vtkControl.RibbonControlMain.Dock = System.Windows.Forms.DockStyle.Top;
                vtkControl.RibbonControlMain.SendToBack();
            }
        }

        protected BaseDocument GetNeighborDocument(BaseDocument[] documents, BaseDocument document)
        {
            // With three documents, index 0 or 1 yields the next document and index 2 (the last)
            // yields index 1; a single document yields null.
            int count = documents.Length;
            if (count == 1) return null;
            int index = Array.IndexOf(documents, document);
            return (index == count - 1) ? documents[index - 1] : documents[index + 1];
        }
    }
}
