/*
 * Pools and lays out UI item instances cloned from a template under a parent object. gos holds
 * every instance it manages, visible or hidden, and freeGos holds hidden ones ready for reuse. The
 * Maker methods bring the visible count to a requested number and pass each visible instance to a
 * callback, while AddOneData and DeleteOneData add or remove one item at a time. After a change,
 * RefreshGrid places the active children of the parent according to sortType. The sorts leave span
 * and center values that RefreshBg uses to size and place an optional background. Most methods
 * rely on the parent transform cached in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

public class TypeMaker : MonoBehaviour
{
    /// <summary>
    /// Every instance this component manages, including hidden ones; list index is the data index
    /// in the Maker methods.
    /// </summary>
    public List<GameObject> gos = new List<GameObject>();
    /// <summary>
    /// Hidden instances waiting for reuse; entries stay in gos as well, so this is a subset of gos,
    /// not a separate pool.
    /// </summary>
    private List<GameObject> freeGos = new List<GameObject>();
    public GameObject modelItem;
    public GameObject modelParent;
    public List<Vector3> gridPosList = new List<Vector3>();

    /// <summary>
    /// Step between consecutive items in OffPos and MiddlePos layouts, and between wrapped columns
    /// when MainOffCount is positive.
    /// </summary>
    public Vector3 mainOffPos = Vector3.left;
    /// <summary>
    /// When positive, items wrap after this many along mainOffPos and continue one subOffPos step
    /// further; zero or less lays out one line via GetNewPos.
    /// </summary>
    public int MainOffCount = -1;
    public Vector3 subOffPos = Vector3.down;

    /// <summary>
    /// 缓存几个预制体数量
    /// </summary>
    private uint cacheGoCount = 2;
    public RectTransform bgRect;
    /// <summary>
    /// Padding added to the computed item span when sizing bgRect; the span is measured between
    /// item positions, not item edges.
    /// </summary>
    public float bgExWidth = 0;
    public float bgExHeight = 0;
    public Vector3 bgOffset = new Vector3();
    /// <summary>
    /// bgMaxHeight, bgMaxWidth, centerX and centerY are written by the sort methods and read by
    /// RefreshBg, so a sort must run before RefreshBg.
    /// </summary>
    private float bgMaxHeight = 0;
    private float bgMaxWidth = 0;
    private float centerX = 0;
    private float centerY = 0;
    private LayoutGroup layOutGroup;
    private List<Vector3> mainOffsetList = new List<Vector3>();
    public GridSortType sortType = GridSortType.OffPos;
    public Vector3 startPos;
    private Transform modelParentTrans;
    /// <summary>
    /// When true, GetNewPos steps by averages of mainOffsetList entries instead of the fixed
    /// mainOffPos.
    /// </summary>
    private bool useMainOffsetList = false;

    /// <summary>
    /// Hides the template and any preset instances so the sorts, which only place active children,
    /// skip them.
    /// </summary>
    void Awake()
    {
        if (modelItem != null)
        {
            if (modelItem.activeSelf)
            {
                modelItem.SetActive(false);
            }
        }
        for (int i = 0; i < gos.Count; i++)
        {
            GameObject go = gos[i];
            if (go.activeSelf)
            {
                go.SetActive(false);
            }
        }
        modelParentTrans = modelParent.transform;
        layOutGroup = modelParent.GetComponent<LayoutGroup>();
    }

    void OnDestroy()
    {
        gos.Clear();
        freeGos.Clear();
        this.modelItem = null;
        this.modelParent = null;
        this.modelParentTrans = null;
    }

    /// <summary>
    /// Adopts an object made elsewhere: it is reset to the parent's origin with unit scale and
    /// tracked in gos, but left in its current active state and not repositioned until a refresh.
    /// </summary>
    public void AddOneDataByModel(GameObject pModelItem, Action<UIReference> pUIRefCB)
    {
        pModelItem.transform.SetParent(modelParent.transform);
        pModelItem.transform.SetPositionAndRotation(Vector3.zero, Quaternion.identity);
        pModelItem.transform.localScale = Vector3.one;
        this.gos.Add(pModelItem);
        UIReference uiRef = pModelItem.GetComponent<UIReference>();
        if (pUIRefCB != null)
        {
            pUIRefCB(uiRef);
        }
    }

    /// <summary>
    /// Hides the object and marks it reusable; it stays in gos, so AddOneData can bring it back
    /// without instantiating.
    /// </summary>
    public void FreeOneGameObject(GameObject pGo)
    {
        if (pGo.activeSelf)
        {
            pGo.SetActive(false);
        }
        this.freeGos.Add(pGo);
    }

    /// <summary>
    ///  查找 freemGos 里面的 name 相同的数量
    /// </summary>
    /// <param name="pGOFree"></param>
    /// <returns></returns>
    private uint FindFreePrefabCount(GameObject pGOFree)
    {
        uint prefabCount = 0;
        for (int i = 0; i < freeGos.Count; i++)
        {
            if (freeGos[i] != null)
            {
                if (freeGos[i].name == pGOFree.name)
                {
                    prefabCount++;
                }
            }
        }
        return prefabCount;
    }

    /// <summary>
    /// 查找到一个数据
    /// </summary>
    /// <param name="pUIRefCB">传入为true  回掉会返回一个该对象</param>
    /// <returns></returns>
    public GameObject FindByOneData(Action<UIReference, Action<bool>> pUIRefCB)
    {
        bool isFind = false;
        GameObject findGo = null;
        for (int i = 0; i < gos.Count; i++)
        {
            GameObject item = gos[i];
            if (item != null)
            {
                if (item.activeSelf)
                {
                    UIReference uiRef = item.GetComponent<UIReference>();
                    if (pUIRefCB != null)
                    {
                        // The search stops only if the reply is given before pUIRefCB returns; a
                        // later reply still sets findGo but the loop has moved on.
                        pUIRefCB(uiRef, delegate (bool isMatch)
                        {
                            if (isMatch)
                            {
                                findGo = uiRef.gameObject;
                                isFind = true;
                            }
                        });
                    }
                    if (isFind)
                    {
                        break;
                    }
                }
            }
        }
        return findGo;
    }

    /// <summary>
    /// 删除 data
    /// </summary>
    /// <param name="pUIRefCB"></param>
    public void DeleteOneData(Action<UIReference, Action<bool>> pUIRefCB)
    {
        bool isFind = false;
        GameObject findGo = null;
        for (int i = 0; i < gos.Count; i++)
        {
            GameObject item = gos[i];
            if (item != null)
            {
                if (item.activeSelf)
                {
                    UIReference uiRef = item.GetComponent<UIReference>();
                    if (pUIRefCB != null)
                    {
                        pUIRefCB(uiRef, delegate (bool isMatch)
                        {
                            if (isMatch)
                            {
                                uiRef.gameObject.SetActive(false);
                                if (FindFreePrefabCount(uiRef.gameObject) >= cacheGoCount)
                                {
                                    // 超过预置的值 ，销毁
                                    findGo = uiRef.gameObject;
                                }
                                else
                                {
                                    // 缓存
                                    this.freeGos.Add(uiRef.gameObject);
                                }
                                isFind = true;
                            }
                        });
                    }
                    if (isFind)
                    {
                        break;
                    }
                }
            }
        }
        // Removal and destruction happen after the loop so gos is not changed while it is being
        // walked.
        if (findGo != null)
        {
            this.gos.Remove(findGo);
            GameObject.DestroyImmediate(findGo);
        }
    }



    /// <summary>
    /// Reuses the oldest free instance before instantiating a new one; the instance is shown before
    /// the callback so the callback sees an active object.
    /// </summary>
    public void AddOneData(Action<UIReference> pUIRefCB, bool pNeedGrid = true)
    {
        GameObject go = null;
        if (this.freeGos.Count > 0)
        {
            go = freeGos[0];
            freeGos.RemoveAt(0);
        }
        else
        {
            go = CreateNewGo();
        }
        go.SetActive(true);
        UIReference uiRef = go.GetComponent<UIReference>();
        if (pUIRefCB != null)
        {
            pUIRefCB(uiRef);
        }
        if (pNeedGrid)
        {
            RefreshGrid();
        }
    }

    /// <summary>
    /// Clones the template under the cached parent at its origin with unit scale and records it in
    /// gos; callers decide whether it is shown.
    /// </summary>
    private GameObject CreateNewGo()
    {
        GameObject go = GameObject.Instantiate(modelItem, modelParentTrans);
        go.transform.SetPositionAndRotation(Vector3.zero, Quaternion.identity);
        go.transform.localScale = Vector3.one;
        this.gos.Add(go);
        return go;
    }

    /// <summary>
    /// Replaces the template; the old template is destroyed but instances already cloned from it
    /// remain in gos and keep being reused.
    /// </summary>
    public void SetModelItem(GameObject pModelItem)
    {
        if (modelItem != null)
        {
            GameObject.Destroy(modelItem);
            modelItem = null;
        }
        modelItem = pModelItem;
        if (modelItem.transform.parent != modelParentTrans)
        {
            modelItem.transform.SetParent(modelParentTrans);
        }
        modelItem.transform.SetPositionAndRotation(Vector3.zero, Quaternion.identity);
        modelItem.transform.localScale = Vector3.one;
        // The template lives under the same parent as the items, so it is hidden to keep the sorts
        // and layout from placing it.
        modelItem.SetActive(false);
    }

    /// <summary>
    /// Shows the first pDatas.Count instances and calls pUIRefCB with each one's data and index;
    /// the rest are hidden and become the only free entries. With 5 instances and 3 items, indices
    /// 0 to 2 are filled and 3 and 4 go to freeGos.
    /// </summary>
    public void MakerT<T>(List<T> pDatas, Action<UIReference, T, int> pUIRefCB, bool pNeedGrid = true, bool pNeedSiblingIndex = false)
    {
        // The free list is rebuilt from scratch below, so old entries are dropped first to avoid
        // duplicates.
        this.freeGos.Clear();
        int listDataCount = pDatas.Count;
        if (this.gos.Count < listDataCount)
        {
            for (int i = this.gos.Count; i < listDataCount; i++)
            {
                CreateNewGo();
            }
        }

        for (int i = 0; i < this.gos.Count; i++)
        {
            GameObject go = this.gos[i];
            if (i < listDataCount)
            {
                if (!go.activeSelf)
                {
                    go.SetActive(true);
                }
                if (pNeedSiblingIndex)
                {
                    // Moving each item to the end in data order makes child order match data
                    // order, which is the order the sorts place children in.
                    go.transform.SetAsLastSibling();
                }
                UIReference uiref = go.GetComponent<UIReference>();

                if (pUIRefCB != null)
                {
                    pUIRefCB(uiref, pDatas[i], i);
                }
            }
            else
            {
                FreeOneGameObject(go);
            }
        }
        if (pNeedGrid)
        {
            RefreshGrid();
        }
    }

    /// <summary>
    /// Same flow as MakerT for a plain count: grows the pool to pCount, shows and reports the first
    /// pCount, frees the rest.
    /// </summary>
    public void Maker(int pCount, Action<UIReference, int> pUIRefCB, bool pNeedGrid = true)
    {
        this.freeGos.Clear();
        if (this.gos.Count < pCount)
        {
            for (int i = this.gos.Count; i < pCount; i++)
            {
                CreateNewGo();
            }
        }

        for (int i = 0; i < this.gos.Count; i++)
        {
            GameObject go = this.gos[i];
            if (i < pCount)
            {
                if (!go.activeSelf)
                {
                    go.SetActive(true);
                }
                UIReference uiref = go.GetComponent<UIReference>();

                if (pUIRefCB != null)
                {
                    pUIRefCB(uiref, i);
                }
            }
            else
            {
                FreeOneGameObject(go);
            }
        }
        if (pNeedGrid)
        {
            RefreshGrid();
        }
    }

    /// <summary>
    /// 直接返回gameobjet
    /// </summary>
    /// <param name="pCount"></param>
    /// <param name="pUIRefCB"></param>
    /// <param name="pNeedGrid"></param>
    public void MakerGO(int pCount, Action<GameObject, int> pUIRefCB, bool pNeedGrid = true)
    {
        this.freeGos.Clear();
        if (this.gos.Count < pCount)
        {
            for (int i = this.gos.Count; i < pCount; i++)
            {
                CreateNewGo();
            }
        }

        for (int i = 0; i < this.gos.Count; i++)
        {
            GameObject go = this.gos[i];
            if (i < pCount)
            {
                if (!go.activeSelf)
                {
                    go.SetActive(true);
                }

                if (pUIRefCB != null)
                {
                    pUIRefCB(go, i);
                }
            }
            else
            {
                FreeOneGameObject(go);
            }
        }
        if (pNeedGrid)
        {
            RefreshGrid();
        }
    }

    /// <summary>
    /// Refreshes now and again after a one-second delay through Timer.Global, so sizes that change
    /// later in the frame are picked up.
    /// </summary>
    public void DeferRefreshGrid()
    {
        RefreshGrid();
        Timer.Global.After(1.0f, delegate ()
         {
             // The panel may be destroyed by then.
             if (this != null)
                 RefreshGrid();
         });
    }

    /// <summary>
    /// Places items by sortType, then always resizes the background. The UGUIGrid branch leaves the
    /// background fields as the previous sort set them.
    /// </summary>
    public void RefreshGrid()
    {
        switch (sortType)
        {
            case GridSortType.UGUIGrid:
                {
                    if (layOutGroup != null)
                    {
                        // Turning the LayoutGroup off and on makes it recalculate its children's
                        // positions.
                        layOutGroup.enabled = false;
                        layOutGroup.enabled = true;
                    }
                }
                break;
            case GridSortType.GridPosList:
                {
                    GridPosSort();
                }
                break;
            case GridSortType.OffPos:
                {
                    OffPosSort();
                }
                break;
            case GridSortType.MiddlePos:
                {
                    MiddlePosSort();
                }
                break;
        }
        RefreshBg();
    }

    /// <summary>
    /// The background covers the measured span plus padding, centered on the midpoint between
    /// startPos and the farthest item, then shifted by bgOffset.
    /// </summary>
    private void RefreshBg()
    {
        if (bgRect != null)
        {
            float bgWidth = bgMaxWidth + bgExWidth;
            float bgHeight = bgMaxHeight + bgExHeight;

            bgRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, bgWidth);
            bgRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, bgHeight);
            bgRect.transform.localPosition = new Vector3(centerX, centerY, 0) + bgOffset;
        }
    }

    /// <summary>
    /// Sets the parent's height to pCellCount steps of |mainOffPos.y| plus pExHeight: 4 cells with
    /// mainOffPos.y -80 and 20 extra give 340. Does nothing if the parent has no RectTransform.
    /// </summary>
    public void SetContentHeigtByCellCount(int pCellCount, int pExHeight)
    {
        RectTransform trans = modelParentTrans as RectTransform;
        if (trans != null)
        {
            float contentHeight = pCellCount * Mathf.Abs(mainOffPos.y);
            contentHeight += pExHeight;
            trans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, contentHeight);
        }
    }

    public void SetMainOffsetList(bool pUseMainOffsetList, List<Vector3> pMainOffsetList)
    {
        this.useMainOffsetList = pUseMainOffsetList;
        this.mainOffsetList = pMainOffsetList;
    }

    /// <summary>
    /// Without an offset list the position is linear: startPos + mainOffPos * pIndex. With it, each
    /// step adds the mean of two neighbouring entries, so mainOffsetList must hold at least pIndex
    /// + 1 entries; entries (100,0) and (60,0) put index 1 at startPos + (80,0).
    /// </summary>
    public Vector3 GetNewPos(int pIndex)
    {
        Vector3 nPos;

        if (useMainOffsetList)
        {
            nPos = startPos;
            for (int i = 0; i < pIndex; i++)
            {
                nPos = nPos + (mainOffsetList[i] + mainOffsetList[i + 1]) / 2f;
            }
        }
        else
        {
            nPos = startPos + mainOffPos * pIndex;
        }
        return nPos;
    }
    /// <summary>
    /// Centers the row of active children on startPos. With 3 active items and mainOffPos
    /// (100,0,0), the last item would be at 200, the midpoint offset is 100, and the items land at
    /// -100, 0 and 100. The background span is reset to zero, so only the padding sizes it.
    /// </summary>
    private void MiddlePosSort()
    {
        int childCount = modelParentTrans.childCount;
        this.bgMaxHeight = 0;
        this.bgMaxWidth = 0;
        this.centerX = startPos.x;
        this.centerY = startPos.y;
        int activeCount = 0;
        for (int i = 0; i < childCount; i++)
        {
            if (modelParentTrans.GetChild(i).gameObject.activeSelf)
            {
                activeCount++;
            }
        }
        // endAdd is where the last active item would go if the row began at startPos; half the
        // distance from startPos to it is the shift that centers the row.
        Vector3 startAdd = startPos;
        Vector3 endAdd = startPos + mainOffPos * (activeCount - 1);
        Vector3 middleOffPos = (startAdd + endAdd) / 2.0f - startAdd;
        startAdd = startAdd - middleOffPos;
        int placedIndex = 0;
        for (int i = 0; i < childCount; i++)
        {
            Transform item = modelParentTrans.GetChild(i);
            if (item.gameObject.activeSelf)
            {
                item.transform.localPosition = startAdd + mainOffPos * placedIndex;
                placedIndex++;
            }
        }
    }

    /// <summary>
    /// Places active children in order; placedIndex counts only active ones, so hidden children
    /// leave no gaps. With MainOffCount 3, mainOffPos (100,0) and subOffPos (0,-50), the fifth item
    /// (index 4) goes to startPos + (100,-50).
    /// </summary>
    private void OffPosSort()
    {
        int childCount = modelParentTrans.childCount;
        this.bgMaxHeight = 0;
        this.bgMaxWidth = 0;
        this.centerX = startPos.x;
        this.centerY = startPos.y;
        int activeIndex = 0;
        for (int i = 0; i < childCount; i++)
        {
            Transform item = modelParentTrans.GetChild(i);
            if (item.gameObject.activeSelf)
            {
                if (MainOffCount > 0)
                {
                    int mainIndex = activeIndex % MainOffCount;
                    int subIndex = activeIndex / MainOffCount;
                    Vector3 newPos = startPos + mainIndex * mainOffPos + subIndex * subOffPos;
                    item.localPosition = newPos;

                    // The background span is the largest distance of any item from startPos on
                    // each axis, and its center the midpoint of startPos and that item.
                    float curWidth = Mathf.Abs((newPos - startPos).x);
                    if (curWidth > bgMaxWidth)
                    {
                        bgMaxWidth = curWidth;
                        centerX = (newPos.x + startPos.x) / 2f;
                    }
                    float curHeight = Mathf.Abs((newPos - startPos).y);
                    if (curHeight > bgMaxHeight)
                    {
                        bgMaxHeight = curHeight;
                        centerY = (newPos.y + startPos.y) / 2f;
                    }
                }
                else
                {
                    Vector3 newPos = GetNewPos(activeIndex);
                    item.localPosition = newPos;
                    float curWidth = Mathf.Abs((newPos - startPos).x);
                    if (curWidth > bgMaxWidth)
                    {
                        bgMaxWidth = curWidth;
                        centerX = (newPos.x + startPos.x) / 2f;
                    }
                    float curHeight = Mathf.Abs((newPos - startPos).y);
                    if (curHeight > bgMaxHeight)
                    {
                        bgMaxHeight = curHeight;
                        centerY = (newPos.y + startPos.y) / 2f;
                    }
                }
                activeIndex++;
            }
        }
    }

    /// <summary>
    /// Places active children at the fixed positions in gridPosList, by order among active children
    /// only, and tracks the background span as OffPosSort does.
    /// </summary>
    private void GridPosSort()
    {
        this.centerX = startPos.x;
        this.centerY = startPos.y;
        this.bgMaxHeight = 0;
        this.bgMaxWidth = 0;
        if (modelParentTrans == null)
        {
            // Falls back to modelParent when the cached transform is not yet set.
            modelParentTrans = modelParent.transform;
        }
        int childCount = modelParentTrans.childCount;
        int activeIndex = 0;
        for (int i = 0; i < childCount; i++)
        {
            Transform item = modelParentTrans.GetChild(i);
            if (item.gameObject.activeSelf)
            {
                if (activeIndex < gridPosList.Count)
                {
                    Vector3 newPos = gridPosList[activeIndex];
                    item.transform.localPosition = newPos;
                    float curWidth = Mathf.Abs((newPos - startPos).x);
                    if (curWidth > bgMaxWidth)
                    {
                        bgMaxWidth = curWidth;
                        centerX = (newPos.x + startPos.x) / 2f;
                    }
                    float curHeight = Mathf.Abs((newPos - startPos).y);
                    if (curHeight > bgMaxHeight)
                    {
                        bgMaxHeight = curHeight;
                        centerY = (newPos.y + startPos.y) / 2f;
                    }
                }
                else
                {
                    // Active children past the end of gridPosList keep their current position;
                    // only a warning is logged.
                    Log.Warning("rang is out of lists count !!!");
                }
                activeIndex++;
            }
        }
    }



    /// <summary>
    /// After this both lists are empty, so the next Maker call instantiates every item again from
    /// the template.
    /// </summary>
    public void ClearAllGOs()
    {
        for (int i = 0; i < gos.Count; i++)
        {
            // Destroy takes effect at the end of the frame, so each entry is hidden first and a
            // refresh in the same frame no longer counts it.
            if (gos[i] != null)
                gos[i].SetActive(false);
            GameObject.Destroy(gos[i]);
        }
        gos.Clear();
        freeGos.Clear();
    }

    /// <summary>
    /// Replaces one fixed cell position and refreshes at once; indexes outside gridPosList are
    /// ignored.
    /// </summary>
    public void SetCellPos(int index, Vector3 pos)
    {
        if (gridPosList.Count > index && index >= 0)
        {
            gridPosList[index] = pos;
            RefreshGrid();
        }
    }

    /// <summary>
    /// Lays out the parent's children by their measured sizes through UILayOutStyler; useOriX and
    /// useOriY stay false here.
    /// </summary>
    public void LayOutStyler(UILayOutStyler.LayOutType pLayOut, float pSpace, bool pNeedSetRect)
    {
        UILayOutStyler.RefreshLayOut(modelParent, pLayOut, pSpace, pNeedSetRect);
    }
}
