/*
 * Keeps toolbar buttons' pressed states consistent around one chosen special button.
 * ResetButtonDown passes every button in drawerBarItems, curveProcessItems and mainBarItems to
 * UpdateSpecialFromChildren. That method releases each other button and each drop-down child,
 * except that a parent whose menu holds the special button copies its pressed state.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Docking;

namespace IxnoNia
{
    public partial class UCDrawEdit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Example: for parent P with menu children A and S, where S is specialButton, A is
        /// released and P.Down becomes S.Down. If P's menu lacks S, P is released too. The special
        /// button itself is skipped.
        /// </summary>
        private void UpdateSpecialFromChildren(DevExpress.XtraBars.BarButtonItem buttonItem, DevExpress.XtraBars.BarButtonItem specialButton)
        {
            // False is the "released" value used for every clear.
            bool unCheckedIndex = false;
            if (buttonItem == specialButton)
                return;

            if (((DevExpress.XtraBars.BarButtonItem)buttonItem).DropDownControl != null)
            {
                bool hasSpecialItem = false;

                DevExpress.XtraBars.PopupMenu popupMenu = ((DevExpress.XtraBars.BarButtonItem)buttonItem).DropDownControl as DevExpress.XtraBars.PopupMenu;
                for (int j = 0; j < popupMenu.ItemLinks.Count; j++)
                {
                    DevExpress.XtraBars.BarButtonItem subItem = (DevExpress.XtraBars.BarButtonItem)popupMenu.ItemLinks[j].Item;
                    if (subItem != specialButton)
                    {
                        if (subItem.Down != unCheckedIndex)
                        {
                            subItem.Down = unCheckedIndex;
                        }
                    }
                    else
                    {
                        // The special child is left as it is; only its presence is recorded so the
                        // parent can mirror it.
                        hasSpecialItem = true;
                    }
                }

                if (hasSpecialItem)
                {
                    if (buttonItem.Down != specialButton.Down)
                    {
                        buttonItem.Down = specialButton.Down;
                    }
                }
                else
                {
                    if (buttonItem.Down != unCheckedIndex)
                    {
                        buttonItem.Down = unCheckedIndex;
                    }
                }

            }
            else
            {
                // A button without a drop-down control is always released.
                if (buttonItem.Down != unCheckedIndex)
                {
                    buttonItem.Down = unCheckedIndex;
                }
            }
        }

        private void ResetButtonDown(DevExpress.XtraBars.BarButtonItem specialButton)
        {
            // The three lists are handled one after another, each button checked against the same
            // specialButton.
            int tCount = drawerBarItems.Count;
            for (int i = 0; i < tCount; i++)
            {
                UpdateSpecialFromChildren(drawerBarItems[i], specialButton);
            }

            // 曲线处理
            tCount = curveProcessItems.Count;
            for (int i = 0; i < tCount; i++)
            {
                UpdateSpecialFromChildren(curveProcessItems[i], specialButton);
            }

            tCount = mainBarItems.Count;
            for (int i = 0; i < tCount; i++)
            {
                UpdateSpecialFromChildren(mainBarItems[i], specialButton);
            }
        }
    }
}
