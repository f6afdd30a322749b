/*
 * Arranges the active children of a UI object in a row or column based on each child's measured
 * size. RefreshLayOut measures every active child into a LayOutCell, sums the sizes with spacing,
 * picks a start point from the layout type, then lets each cell place itself and return where the
 * next one begins. It can also resize the parent to the total, and returns how many children it
 * placed. The component form reads its settings from its own fields.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UILayOutStyler : MonoBehaviour
{
    public enum LayOutType
    {
        /// <summary>
        /// 水平居中
        /// </summary>
        HorCenter,
        /// <summary>
        /// 水平居左
        /// </summary>
        Left,
        /// <summary>
        /// 水平居右
        /// </summary>
        Right,
        /// <summary>
        /// 垂直居下
        /// </summary>
        Down,
        /// <summary>
        /// 垂直居上
        /// </summary>
        Up,
        /// <summary>
        /// 左上（顶上）
        /// </summary>
        UpLeft_V_Zero,
        /// <summary>
        /// 左上（垂直中间）
        /// </summary>
        UpLeft_V_Middle,
        /// <summary>
        /// 垂直居中
        /// </summary>
        VerCenter,
    }
    public LayOutType layoutType = LayOutType.HorCenter;
    public float space = 0;
    public bool needSetRect = false;
    /// <summary>
    /// When set, each child keeps its x or y from before the layout instead of the computed value.
    /// </summary>
    public bool useOriX = false;
    public bool useOriY = false;


    /// <summary>
    /// Lays out this object's own children, using the component's needSetRect, useOriX and useOriY
    /// fields and no extra size.
    /// </summary>
    public void LayOutStyler(LayOutType pLayOut,float pSpace)
    {
        if(this.gameObject!=null)
        {
            RefreshLayOut(this.gameObject,pLayOut,pSpace,needSetRect,useOriX,useOriY,0);
        }
    }

    /// <summary>
    /// Per-child layout state: the measured, scale-adjusted size and the child's position when the
    /// cell was built.
    /// </summary>
    public class LayOutCell
    {
        public Vector2 size = new Vector2();
        public RectTransform rect = null;
        public float oriY = 0;
        public float oriX = 0;
        public bool useOriY = false;
        public bool useOriX = false;
        public bool anchorWidth = false;
        public Vector3 offset = new Vector3();

        /// <summary>
        /// The original local x and y are captured now, before any placement, so useOriX and
        /// useOriY can restore them.
        /// </summary>
        public LayOutCell(RectTransform pRectTransform)
        {
            this.rect = pRectTransform;
            this.oriX = rect.transform.localPosition.x;
            this.oriY = rect.transform.localPosition.y;
        }

        /// <summary>
        /// 获取放置之后的位置
        /// </summary>
        /// <param name="startPos">输入开始位置   </param>
        /// <param name="pLayOutType"></param>
        /// <param name="space"></param>
        /// <returns> 返回摆放之后的的位置</returns>
        public Vector3 GetNewRect(Vector3 startPos, LayOutType pLayOutType, float space)
        {
            Vector3 layOutPos = startPos;
            Vector3 nextLayOutPos = startPos;

            switch (pLayOutType)
            {
                case LayOutType.HorCenter:
                    {
                        layOutPos.x = startPos.x + this.size.x / 2;
                        nextLayOutPos.x = startPos.x + this.size.x + space;
                        break;
                    }
                case LayOutType.Left:
                    {
                        layOutPos.x = startPos.x + this.size.x / 2;
                        nextLayOutPos.x = startPos.x + this.size.x + space;
                        break;
                    }
                case LayOutType.Right:
                    {
                        layOutPos.x = startPos.x - this.size.x / 2;
                        nextLayOutPos.x = startPos.x - this.size.x - space;
                        break;
                    }
                case LayOutType.Up:
                    {
                        layOutPos.y = startPos.y - this.size.y / 2;
                        nextLayOutPos.y = startPos.y - this.size.y - space;
                        break;
                    }
                case LayOutType.Down:
                    {
                        layOutPos.y = startPos.y + this.size.y / 2;
                        nextLayOutPos.y = startPos.y + this.size.y + space;
                        break;
                    }
                // The UpLeft types stack downward only: x never advances, so every cell's left
                // edge sits at the starting x.
                case LayOutType.UpLeft_V_Zero:
                    {
                        layOutPos.x = startPos.x + this.size.x / 2;
                        layOutPos.y = startPos.y - this.size.y / 2;
                        nextLayOutPos.y = startPos.y - this.size.y - space;
                        break;
                    }
                case LayOutType.UpLeft_V_Middle:
                    {
                        layOutPos.x = startPos.x + this.size.x / 2;
                        layOutPos.y = startPos.y - this.size.y / 2;
                        nextLayOutPos.y = startPos.y - this.size.y - space;
                        break;
                    }
                case LayOutType.VerCenter:
                    {
                        layOutPos.y = startPos.y - this.size.y / 2;
                        nextLayOutPos.y = startPos.y - this.size.y - space;
                        break;
                    }
            }
            // useOriY is applied before offset and anchorWidth, while useOriX is applied after
            // them, so a kept x is exact but a kept y still gets the offset.
            if (this.useOriY)
            {
                layOutPos.y = this.oriY;
            }
            var newPos = layOutPos + offset;
            if (anchorWidth)
            {
                // Shifts right by half the width, so the computed center becomes the left edge.
                newPos += new Vector3(size.x / 2, 0, 0);
            }
            // Depth is kept from the child, so the layout only moves it within its plane.
            newPos.z = this.rect.transform.localPosition.z;
            if (this.useOriX)
            {
                newPos.x = this.oriX;
            }
            this.rect.transform.localPosition = newPos;
            return nextLayOutPos;
        }

        /// <summary>
        /// Size is the rect size times the child's own local scale; the parent's scale is not
        /// included.
        /// </summary>
        public void OnLoadRectTransform(RectTransform pRect)
        {
            size = new Vector2(pRect.rect.width, pRect.rect.height);
            size.x *= pRect.transform.localScale.x;
            size.y *= pRect.transform.localScale.y;
        }

        /// <summary>
        /// Text is measured by its preferred size. With horizontal overflow the preferred width can
        /// exceed the rect, so it is capped at the rect width.
        /// </summary>
        public void OnLoadText(Text pText)
        {
            float preferWidth = pText.preferredWidth;
            if (pText.horizontalOverflow == HorizontalWrapMode.Overflow)
            {
                if (preferWidth > pText.rectTransform.rect.width)
                {
                    preferWidth = pText.rectTransform.rect.width;
                }
            }
            this.size = new Vector2(preferWidth, pText.preferredHeight);
            size.x *= pText.transform.localScale.x;
            size.y *= pText.transform.localScale.y;
        }
    }

    /// <summary>
    /// Returns the number of active children laid out, or 0 when go is null. pExtraSize is added to
    /// both axes only when the parent is resized.
    /// </summary>
    public static int RefreshLayOut(GameObject go, LayOutType layOutType, float space,bool pNeedSetRect=false,bool pUseOriX = false,bool pUseOriY=false,float pExtraSize = 0)
    {
        if (go == null)
        {
            return 0;
        }
        var childCount = go.transform.childCount;
        List<LayOutCell> cells = new List<LayOutCell>();
        float sumWidth = 0;
        float sumHeight = 0;
        var activeCount = 0;

        for (int i = 0; i < childCount; i++)
        {
            Transform childTrans = go.transform.GetChild(i);
            if (childTrans.gameObject.activeSelf)
            {
                // Every active child is assumed to carry a RectTransform, since LayOutCell reads
                // its rect at once.
                RectTransform childRect = childTrans.gameObject.GetComponent<RectTransform>();
                var cell = new LayOutCell(childRect);
                cell.useOriX = pUseOriX;
                cell.useOriY = pUseOriY;

                var curText = childRect.GetComponent<Text>();
                if (curText != null)
                {
                    cell.OnLoadText(curText);
                }
                else
                {
                    cell.OnLoadRectTransform(childRect);
                }

                sumWidth += cell.size.x;
                sumHeight += cell.size.y;
                cells.Add(cell);

                activeCount++;
            }
        }

        // 添加间距
        sumWidth += space * Mathf.Max(activeCount - 1, 0);
        // Spacing is added to both sums whatever the direction, so the axis not used for stacking
        // also grows by the gaps.
        sumHeight += space * Mathf.Max(activeCount - 1, 0);

        // The sums include one gap between each pair of cells; with no active children they stay 0.
        Vector3 startPos = Vector3.zero;

        // Centered types start half the total before the origin: widths 100, 50 and 100 with space
        // 10 sum to 270 and start at -135, giving centers -85, 0 and 85. Other types start at the
        // origin.
        if (layOutType == LayOutType.HorCenter)
        {
            startPos = new Vector3(-sumWidth / 2, 0, 0);
        }
        else if (layOutType == LayOutType.VerCenter)
        {
            startPos = new Vector3(0, sumHeight / 2, 0);
        }
        else if (layOutType == LayOutType.UpLeft_V_Zero)
        {
            startPos = new Vector3(-sumWidth / 2, 0, 0);
        }
        else if (layOutType == LayOutType.UpLeft_V_Middle)
        {
            startPos = new Vector3(-sumWidth/2, sumHeight / 2, 0);
        }

        // Each cell returns the start for the next one, so cells are placed in child order.
        for (int i = 0; i < activeCount; i++)
        {
            var layOutCell = cells[i];
            startPos = layOutCell.GetNewRect(startPos, layOutType, space);
        }

        #region 设置 rect
        if (pNeedSetRect)
        {
            RectTransform rectTrans = go.GetComponent<RectTransform>();
            if(rectTrans!=null)
            {
                // The parent is sized to the sums even along the axis the children are not stacked
                // on.
                rectTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, sumWidth + pExtraSize);
                rectTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, sumHeight + pExtraSize);
            }
        }
        #endregion

        return activeCount;
    }

    /// <summary>
    /// 设置当前摆放样式
    /// </summary>
    public void SetCurLayOut()
    {
        this.LayOutStyler(this.layoutType,this.space);
    }
}
