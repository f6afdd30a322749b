/*
 * Covers three UI pieces. RichText, together with the RichTextTools string helpers, handles links,
 * mentions and underlines; TypeMaker clones a template item under a content object and places the
 * clones according to its GridSortType; UILayOutStyler lines up the active children of an object.
 * Helpers build each fixture and read back the results: vertex quads for text, local positions of
 * shown items or children, and the URL strings that clicks deliver. Geometry follows from fixed
 * sizes, with glyphs 10 by 20 and list items 100 by 30, so the expected coordinates can be traced
 * by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using LT = UILayOutStyler.LayOutType;

public class UiTests : EngineTest
{
    static readonly Color32 White = new Color32(255, 255, 255, 255), Red = new Color32(255, 0, 0, 255);

    // Origin at the rect's top-left; fontSize 20, so each glyph is 10 wide and 20 high.
    static RichText Rich(string text)
    {
        var rt = new GameObject("Rich").AddComponent<RichText>();
        rt.rectTransform.sizeDelta = new Vector2(200, 100);
        rt.rectTransform.pivot = new Vector2(0, 1);
        rt.font = new Font();
        rt.fontSize = 20;
        rt.text = text;
        // Advances one frame before returning, since callers read the vertices straight away.
        Frames(1);
        return rt;
    }

    // The quads after the glyph quads: (left, right, bottom, colour) of each underline bar.
    static List<(float, float, float, Color32)> Bars(Graphic g, int glyphs) =>
        Enumerable.Range(glyphs, g.vertices.Count / 4 - glyphs).Select(q => (g.vertices[q * 4].position.x,
            g.vertices[q * 4 + 1].position.x, g.vertices[q * 4 + 2].position.y, g.vertices[q * 4].color)).ToList();

    /// <summary>
    /// Registers a fresh handler, sends one click per point as a raycast world position, then
    /// unregisters it. The result holds only URLs from these clicks, and any other registered
    /// handler receives them too.
    /// </summary>
    static List<string> Clicks(RichText rt, params (float x, float y)[] points)
    {
        var got = new List<string>();
        Action<string> h = got.Add;
        rt.SetClickUrlEvent(h, true);
        foreach (var p in points)
            rt.OnPointerClick(new PointerEventData(null) { pointerCurrentRaycast = new RaycastResult { worldPosition = new Vector3(p.x, p.y, 0) } });
        rt.SetClickUrlEvent(h, false);
        return got;
    }

    static string At(string name, string id) => RichTextTools.AppendAtStr(name, id);

    [Fact]
    public void RichTextMeasuresWithoutLinkTagsDrawsBarsAndClicksLinks()
    {
        // The visible text is "ab cd": five 10-wide slots give the preferred width of 50, because
        // link and colour tags are not measured.
        var rt = Rich("<url=go><u>ab</u></url> <color=#FF0000>cd</color>");
        Assert.Equal(50f, rt.preferredWidth);
        Assert.Equal(20f, rt.preferredHeight);
        // Twenty vertices make five quads: four glyphs, since the space draws none, plus one
        // underline bar. Quad 2, starting at vertex 8, is therefore "c", drawn red.
        Assert.Equal(5 * 4, rt.vertices.Count);
        Assert.Equal(Red, rt.vertices[8].color);
        // The bar spans a and b, from 0 to 20, at the line's bottom y of -20, white like the text.
        Assert.Equal((0f, 20f, -20f, White), Bars(rt, 4).Single());

        var got = new List<string>();
        Action<string> h = got.Add;
        rt.SetClickUrlEvent(h, true);
        // x 35 falls on "c" (30 to 40), outside the link, so nothing is reported.
        Assert.Empty(Clicks(rt, (35, -10)));
        Assert.Equal(new[] { "go" }, Clicks(rt, (5, -10)));
        // The outer handler h, still registered, also received the URL from the click inside
        // Clicks.
        Assert.Equal(new[] { "go" }, got);
        rt.SetClickUrlEvent(h, false);
        Clicks(rt, (5, -10));
        // Once h is removed, a further click on the link leaves its list unchanged.
        Assert.Single(got);

        // With rich text off, every tag character counts as a glyph, so the width is the raw
        // length times 10.
        rt.supportRichText = false;
        Assert.Equal(rt.text.Length * 10f, rt.preferredWidth);
    }

    [Fact]
    public void RichTextBarsSplitByLineAndColourAndFollowSizeTags()
    {
        var rt = Rich("<u>a<color=#FF0000>b</color>\nc</u>");
        Assert.Equal(new[] { (0f, 10f, -20f, White), (10f, 20f, -20f, Red), (0f, 10f, -40f, White) }, Bars(rt, 3));
        // The bar stays under its own run after a </size> (7 characters).
        Assert.Equal(new[] { (20f, 40f, -20f, White) }, Bars(Rich("<size=30>ab</size><u>cd</u>"), 4));
    }

    [Fact]
    public void RichTextLinkOverTwoLinesHasABoxPerLine()
    {
        var rt = Rich("a<url=v>b\ncd</url>");
        Assert.Equal(new[] { "v", "v" }, Clicks(rt, (5, -10), (15, -10), (5, -30), (25, -30)));
    }

    [Fact]
    public void MentionIsDrawnAsLinkAndItsClickGivesThePlayerId()
    {
        string full = "hi " + At("Bob", "42");
        Assert.Equal("hi <url=@|42><color=#47B3FF>@Bob</color></url>", full);
        var rt = Rich(full);
        // Quad 2 is "@", since the space draws none, and it takes the mention colour.
        Assert.Equal(new Color32(0x47, 0xB3, 0xFF, 255), rt.vertices[8].color);
        // x 45 lies on "B" (40 to 50); the clicked URL is "@|42", from which GetPlayerId returns
        // "42".
        Assert.Equal("42", RichTextTools.GetPlayerId(Clicks(rt, (45, -10)).Single()));
    }

    [Fact]
    public void MentionToolsFindIdsCountAndRecolour()
    {
        string two = At("Bob", "42") + " " + At("Ann", "7");
        // Ids match whole: "4" is a prefix of "42" and still is not found.
        Assert.True(RichTextTools.IsExistAtStr(two, "7"));
        Assert.False(RichTextTools.IsExistAtStr(two, "4"));
        Assert.Equal(new[] { "42", "7" }, RichTextTools.GetAtPlayerIdsUrl(two));
        // The count is mentions plus one: two mentions give 3, and an empty string gives 1.
        Assert.Equal(3, RichTextTools.GetAtCount(two));
        Assert.Equal(1, RichTextTools.GetAtCount(""));
        // Only the mention at the given index is recoloured; without a colour argument it becomes
        // FFFFFF.
        Assert.Equal(At("Bob", "42") + " <url=@|7><color=#FFFFFF>@Ann</color></url>", RichTextTools.SetPlayerDescUrlColor(two, 1));
        Assert.Equal("<url=@|42><color=#FF0000>@Bob</color></url> " + At("Ann", "7"), RichTextTools.SetPlayerDescUrlColor(two, 0, "FF0000"));
    }

    [Fact]
    public void WebLinkIsUnderlinedAndItsClickGivesTheAddress()
    {
        string web = RichTextTools.AppendWebStr("site", "https://a.b");
        Assert.True(RichTextTools.IsExistrWebUrl(web));
        Assert.False(RichTextTools.IsExistrWebUrl(At("Bob", "42")));
        var rt = Rich("go " + web);
        // The glyph quads are g, o, s, i, t, e (spaces draw none), so Bars starts at quad 6.
        // "site" follows "go " at x 30 and spans four glyphs to 70.
        Assert.Equal((30f, 70f, -20f, new Color32(0x28, 0x81, 0xFF, 255)), Bars(rt, 6).Single());
        Assert.Equal("https://a.b", RichTextTools.GetWebUrl(Clicks(rt, (35, -10)).Single()));
        Assert.True(RichTextTools.IsCanUseWebUrl("WWW.a.b"));
        Assert.True(RichTextTools.IsCanUseWebUrl("http://a"));
        Assert.True(RichTextTools.IsCanUseWebUrl("see HTTPS://a"));
        Assert.False(RichTextTools.IsCanUseWebUrl("ftp://a.b"));
    }

    [Fact]
    public void AnsyicUrlSplitsMessageIntoPlainTextAndMentions()
    {
        var c = RichTextTools.GetAnsyicUrl("hi " + At("Bob", "42") + " a@b " + At("Ann", "7"));
        // The plain text keeps only visible characters; "a@b" is not markup, so it stays as it is
        // and yields no mention.
        Assert.Equal("hi @Bob a@b @Ann", c.simpleCotent);
        // Start indexes count in the plain text: "hi @Bob a@b " is 12 characters, so @Ann starts
        // at 12. Each length of 4 is "@" plus the name.
        Assert.Equal(new[] { (3, 4, "@Bob"), (12, 4, "@Ann") }, c.specContents.Select(s => (s.startIndex, s.length, s.simpleContent)));
        // A parsed mention's full content puts the name where the id was.
        Assert.Equal(At("Bob", "Bob"), c.specContents[0].fullContent);
        var plain = RichTextTools.GetAnsyicUrl("mail a@b");
        Assert.Equal("mail a@b", plain.simpleCotent);
        Assert.Empty(plain.specContents);
    }

    [Fact]
    public void WebLinkAmongMentionsIsNoPlayerAndStillClicksOnceRebuilt()
    {
        string msg = "hello " + At("Bob", "42") + " hi " + At("Ann", "77") + " see " + RichTextTools.AppendWebStr("site", "https://x.com/a");
        // Recolouring and id extraction both skip the web link, so only the two player ids come
        // back.
        Assert.Equal(new[] { "42", "77" }, RichTextTools.GetAtPlayerIdsUrl(RichTextTools.SetPlayerDescUrlColor(msg, 0)));
        var c = RichTextTools.GetAnsyicUrl(msg);
        Assert.Equal(2, c.GetAtPlayerCount());
        // "hello @Bob hi @Ann " fills the first line, so "site" is the second line's 5th to 8th glyph.
        Assert.Equal("web|https://x.com/a", Clicks(Rich(c.GetNewFullContent()), (45, -30)).Single());
    }

    [Fact]
    public void FullContentAddsKeepsAndDropsMentions()
    {
        var c = RichTextTools.GetAnsyicUrl("hi ");
        // Adding a mention appends "@Bob" to the plain text and records it at index 3, where the
        // plain text ended.
        c.OnAddAtPlayer("Bob", 42);
        Assert.Equal("hi @Bob", c.simpleCotent);
        Assert.Equal(3, c.specContents[0].startIndex);
        Assert.True(c.IsExistPlayerName("Bob"));
        Assert.False(c.IsExistPlayerName("Ann"));
        // The edit keeps "@Bob" at index 3, so the mention survives, and the rebuilt text restores
        // its markup with id 42 before the "!".
        c.OnSetNewSimpleContent("hi @Bob!");
        Assert.Equal("hi " + At("Bob", "42") + "!", c.GetNewFullContent());
        // The mention's own GetFullContent differs, carrying the name in place of the id.
        Assert.Equal(At("Bob", "Bob"), c.specContents[0].GetFullContent());
        // Breaking "@Bob" removes the mention, and fullContent falls back to the plain text.
        c.OnSetNewSimpleContent("hi @Bo");
        Assert.Equal(0, c.GetAtPlayerCount());
        Assert.Equal("hi @Bo", c.fullContent);

        // Both mentions with the same id survive parsing; when rebuilt, each carries the name in
        // place of the id.
        var twice = RichTextTools.GetAnsyicUrl(At("Bob", "42") + " " + At("Bob", "42"));
        Assert.Equal(At("Bob", "Bob") + " " + At("Bob", "Bob"), twice.GetNewFullContent());
    }

    [Fact]
    public void AlphaSupportKeepsVertexColoursAndTakesTheTextAlpha()
    {
        var rt = Rich("<u>a<color=#FF0000>b</color></u>");
        rt.gameObject.AddComponent<RichTextAlphaSupport>();
        // Half-transparent text colour; the following frame lets the alpha component apply it.
        rt.color = new Color(1, 1, 1, 0.5f);
        Frames(1);
        byte a = ((Color32)rt.color).a;
        // The quads are a, b and then the two underline bars split by colour; each keeps its RGB
        // and takes only the text's alpha.
        Assert.Equal(new[] { White, Red, White, Red }.Select(c => new Color32(c.r, c.g, c.b, a)),
            Enumerable.Range(0, 4).Select(q => rt.vertices[q * 4].color));
        Assert.All(rt.vertices, v => Assert.Equal(a, v.color.a));
    }

    // A list root (inactive while set up) with TypeMaker, its Content and a 100x30 template Item.
    static TypeMaker List(GridSortType sort, Action<TypeMaker> set = null)
    {
        var root = new GameObject("List");
        // The fields are set while the root is inactive and it is activated last, so TypeMaker
        // sees them once it becomes active.
        root.SetActive(false);
        var content = new GameObject("Content", typeof(RectTransform));
        content.transform.SetParent(root.transform, false);
        var item = new GameObject("Item", typeof(RectTransform), typeof(UIReference));
        ((RectTransform)item.transform).sizeDelta = new Vector2(100, 30);
        item.transform.SetParent(content.transform, false);
        var m = root.AddComponent<TypeMaker>();
        m.modelParent = content;
        m.modelItem = item;
        m.sortType = sort;
        set?.Invoke(m);
        root.SetActive(true);
        return m;
    }

    static RectTransform Rect() => (RectTransform)new GameObject("Bg", typeof(RectTransform)).transform;

    /// <summary>
    /// Positions of the active entries of gos, in list order; hidden entries are skipped.
    /// </summary>
    static Vector3[] Shown(TypeMaker m) => m.gos.Where(g => g.activeSelf).Select(g => g.transform.localPosition).ToArray();

    static Vector3 V(float x, float y) => new Vector3(x, y, 0);

    [Fact]
    public void MakerShowsDataCountReusesItemsAndWrapsByMainOffCount()
    {
        var m = List(GridSortType.OffPos, m =>
        {
            // With three per row, item i goes to column i%3 and row i/3: start (10,0), plus 100
            // per column and -50 per row. For example, item 4 is column 1, row 1, at (110,-50).
            m.MainOffCount = 3; m.mainOffPos = V(100, 0); m.subOffPos = V(0, -50); m.startPos = V(10, 0);
            m.bgRect = Rect(); m.bgExWidth = 20; m.bgExHeight = 10; m.bgOffset = V(0, 5);
        });
        Assert.False(m.modelItem.activeSelf);
        var seen = new List<string>();
        // MakerT calls back once per data element, passing its UIReference, the element and its
        // index.
        m.MakerT(new List<string> { "a", "b", "c", "d", "e" }, (r, d, i) => seen.Add(d + i + (r != null)));
        Assert.Equal(new[] { "a0True", "b1True", "c2True", "d3True", "e4True" }, seen);
        Assert.Equal(new[] { V(10, 0), V(110, 0), V(210, 0), V(10, -50), V(110, -50) }, Shown(m));
        // The background size is the span of item positions plus the extras: x from 10 to 210
        // gives 200+20, and y from 0 to -50 gives 50+10.
        Assert.Equal(new Vector2(220, 60), m.bgRect.sizeDelta);
        // Its position is the span's centre (110,-25) moved by bgOffset (0,5).
        Assert.Equal(V(110, -20), m.bgRect.localPosition);

        var made = m.gos.ToArray();
        // With fewer items the same objects are reused and the extra ones hidden; the background
        // shrinks to 100+20 by 0+10.
        m.Maker(2, (r, i) => seen.Add("m" + i));
        Assert.Equal(made, m.gos);
        Assert.Equal(2, Shown(m).Length);
        Assert.Equal(new Vector2(120, 10), m.bgRect.sizeDelta);
        m.MakerGO(6, (go, i) => seen.Add(go.name + i));
        Assert.Equal(made, m.gos.Take(5));
        Assert.Equal(6, Shown(m).Length);
        // Six items plus the hidden template are children of Content.
        Assert.Equal(7, m.modelParent.transform.childCount);
        // The sixth object is cloned from the template, hence its name; MakerGO's callback
        // receives the GameObject itself.
        Assert.Equal(new[] { "m0", "m1", "Item(Clone)0" }, seen.Skip(5).Take(3));
    }

    [Fact]
    public void OffPosFollowsMainOffsetListAndContentHeightFollowsCellCount()
    {
        var m = List(GridSortType.OffPos);
        // Offsets of -100, -60 and -40 give gaps of 80 and 50, the mean of each pair of
        // neighbouring offsets.
        m.SetMainOffsetList(true, new List<Vector3> { V(0, -100), V(0, -60), V(0, -40) });
        m.Maker(3, null);
        Assert.Equal(new[] { V(0, 0), V(0, -80), V(0, -130) }, Shown(m));
        m.SetMainOffsetList(false, null);
        m.mainOffPos = V(0, -30);
        // RefreshGrid re-lays the existing items with the new fixed step without remaking them.
        m.RefreshGrid();
        Assert.Equal(new[] { V(0, 0), V(0, -30), V(0, -60) }, Shown(m));
        // 320 is ten cells of 30 plus the extra 20.
        m.SetContentHeigtByCellCount(10, 20);
        Assert.Equal(320f, ((RectTransform)m.modelParent.transform).sizeDelta.y);
    }

    [Fact]
    public void GridPosListPlacesByListAndSetCellPosMovesOneCell()
    {
        // GridPosList places items by index from the list; the third item has no entry.
        var m = List(GridSortType.GridPosList, m => { m.gridPosList = new List<Vector3> { V(0, 0), V(50, -20) }; m.bgRect = Rect(); });
        m.Maker(3, null);
        m.gos[2].transform.localPosition = V(7, 7);
        m.SetCellPos(1, V(80, -40));
        // There is no list entry for index 2, so this call leaves that item where it was put.
        m.SetCellPos(2, V(1, 1));
        Assert.Equal(new[] { V(0, 0), V(80, -40), V(7, 7) }, Shown(m));
        // The background covers only the listed positions (0,0) and (80,-40), giving 80 by 40
        // centred at (40,-20); the third item at (7,7) is not included.
        Assert.Equal(new Vector2(80, 40), m.bgRect.sizeDelta);
        Assert.Equal(V(40, -20), m.bgRect.localPosition);
    }

    [Fact]
    public void MiddlePosCentresTheRowOnStartPos()
    {
        var m = List(GridSortType.MiddlePos, m =>
        {
            m.mainOffPos = V(100, 0); m.startPos = V(0, 10); m.bgRect = Rect(); m.bgExWidth = 30; m.bgExHeight = 40;
        });
        m.Maker(3, null);
        // MiddlePos spreads items 100 apart, centred on startPos. The background takes only the
        // extras, 30 by 40, and sits on startPos.
        Assert.Equal(new[] { V(-100, 10), V(0, 10), V(100, 10) }, Shown(m));
        Assert.Equal(new Vector2(30, 40), m.bgRect.sizeDelta);
        Assert.Equal(V(0, 10), m.bgRect.localPosition);
    }

    [Fact]
    public void UGUIGridHandsLayoutToTheLayoutGroupOnModelParent()
    {
        var m = List(GridSortType.UGUIGrid, m =>
        {
            m.modelParent.AddComponent<LayoutGroup>();
            ((RectTransform)m.modelParent.transform).sizeDelta = new Vector2(100, 200);
        });
        m.Maker(3, null);
        // The LayoutGroup does the placing: in a 200-high Content, the 30-high items stack down
        // from the top at y 100, giving centres of 85, 55 and 25.
        Assert.Equal(new[] { V(0, 85), V(0, 55), V(0, 25) }, Shown(m));
    }

    [Fact]
    public void AddFindDeleteCacheTwoOfANameAndDestroyTheRest()
    {
        var m = List(GridSortType.OffPos, m => m.mainOffPos = V(0, -10));
        var ids = new Dictionary<UIReference, int>();
        // Each AddOneData shows one more item at the next 10-step offset; the callback stores the
        // number it got.
        for (int n = 0; n < 4; n++) m.AddOneData(r => ids[r] = n);
        Assert.Equal(new[] { V(0, 0), V(0, -10), V(0, -20), V(0, -30) }, Shown(m));
        // Is builds a matcher: FindByOneData and DeleteOneData pass each item's UIReference along
        // with a callback that reports whether it matches.
        Func<int, Action<UIReference, Action<bool>>> Is = id => (r, found) => found(ids[r] == id);
        Assert.Same(m.gos[2], m.FindByOneData(Is(2)));
        Assert.Null(m.FindByOneData(Is(9)));

        var g = m.gos.ToArray();
        // The first two deleted items are hidden and kept in gos; the third is destroyed and
        // removed.
        m.DeleteOneData(Is(0));
        m.DeleteOneData(Is(1));
        m.DeleteOneData(Is(2));
        // Unity's == reports a destroyed object as null.
        Assert.True(g[2] == null);
        Assert.Equal(new[] { g[0], g[1], g[3] }, m.gos);
        Assert.False(g[0].activeSelf || g[1].activeSelf);
        // Hidden items are not searched.
        Assert.Null(m.FindByOneData(Is(0)));

        // The new item reuses the hidden g[0] rather than cloning; the shown g[0] and g[3] are
        // then laid out at 0 and -10.
        m.AddOneData(r => ids[r] = 5);
        Assert.True(g[0].activeSelf);
        Assert.Same(g[0], m.FindByOneData(Is(5)));
        Assert.Equal(new[] { V(0, 0), V(0, -10) }, Shown(m));
        // FreeOneGameObject hides the object but keeps it in gos.
        m.FreeOneGameObject(g[3]);
        Assert.False(g[3].activeSelf);
        // Hidden g[1] and g[3] are available, so two adds reuse them; only the third add clones,
        // bringing the count to 4.
        m.AddOneData(null, false);
        m.AddOneData(null, false);
        Assert.Equal(3, m.gos.Count);
        Assert.True(g[1].activeSelf && g[3].activeSelf);
        m.AddOneData(null, false);
        Assert.Equal(4, m.gos.Count);
    }

    [Fact]
    public void AddByModelSetModelItemAndClearAll()
    {
        var m = List(GridSortType.OffPos);
        m.Maker(2, null);
        var extra = new GameObject("Extra", typeof(RectTransform), typeof(UIReference));
        extra.transform.position = V(5, 5);
        extra.transform.localScale = new Vector3(2, 2, 2);
        UIReference got = null;
        // AddOneDataByModel adopts an existing object: it moves under Content with zero position
        // and unit scale, joins gos, and its UIReference goes to the callback.
        m.AddOneDataByModel(extra, r => got = r);
        Assert.Same(extra.GetComponent<UIReference>(), got);
        Assert.Same(m.modelParent.transform, extra.transform.parent);
        Assert.Equal((Vector3.zero, Vector3.one), (extra.transform.position, extra.transform.localScale));
        Assert.Equal(3, m.gos.Count);

        var old = m.modelItem;
        var other = new GameObject("Other", typeof(RectTransform), typeof(UIReference));
        // The new template is hidden and moved under Content.
        m.SetModelItem(other);
        Assert.False(other.activeSelf);
        Assert.Same(m.modelParent.transform, other.transform.parent);

        var all = m.gos.ToArray();
        // ClearAllGOs empties gos at once, but the objects, the old template included, still exist
        // until the next frame.
        m.ClearAllGOs();
        Assert.Empty(m.gos);
        Assert.True(all[0] != null);
        Frames(1);
        Assert.True(old == null);
        Assert.All(all, g => Assert.True(g == null));
        // Only the new template remains under Content, and MakerGO clones from it.
        Assert.Equal(1, m.modelParent.transform.childCount);
        m.MakerGO(1, null);
        Assert.Equal("Other(Clone)", m.gos[0].name);

        // Cleared entries give up their slots in the same frame.
        m.ClearAllGOs();
        m.MakerGO(2, null);
        Assert.Equal(new[] { V(0, 0), V(-1, 0) }, Shown(m));
    }

    [Fact]
    public void DeferRefreshGridLaysOutNowAndAgainOneSecondLater()
    {
        var m = List(GridSortType.OffPos, m => { m.mainOffPos = V(0, -10); m.startPos = V(0, 50); });
        m.Maker(2, null);
        m.gos[1].transform.localPosition = V(9, 9);
        // DeferRefreshGrid lays out at once, putting the moved item back at startPos minus 10.
        m.DeferRefreshGrid();
        Assert.Equal(new[] { V(0, 50), V(0, 40) }, Shown(m));
        // Added without a refresh, the third item stays at the origin for nine frames and reaches
        // its slot, 50 - 2*10 = 30, on the tenth.
        m.AddOneData(null, false);
        Frames(9);
        Assert.Equal(V(0, 0), m.gos[2].transform.localPosition);
        Frames(1);
        Assert.Equal(V(0, 30), m.gos[2].transform.localPosition);
    }

    static GameObject Row(params (float w, float h)[] sizes)
    {
        var row = new GameObject("Row", typeof(RectTransform));
        foreach (var s in sizes)
        {
            var c = new GameObject("C", typeof(RectTransform));
            ((RectTransform)c.transform).sizeDelta = new Vector2(s.w, s.h);
            c.transform.SetParent(row.transform, false);
        }
        return row;
    }

    /// <summary>
    /// Local positions of active children only, in sibling order.
    /// </summary>
    static Vector3[] Kids(GameObject row) =>
        Enumerable.Range(0, row.transform.childCount).Select(i => row.transform.GetChild(i)).Where(t => t.gameObject.activeSelf).Select(t => t.localPosition).ToArray();

    [Fact]
    public void RefreshLayOutPlacesActiveChildrenForEachType()
    {
        var row = Row((100, 20), (50, 50), (60, 40));
        // The hidden child is skipped, so each layout places two children: widths 100 and 60,
        // heights 20 and 40.
        row.transform.GetChild(1).gameObject.SetActive(false);
        // A z of 5 has to survive every layout.
        row.transform.GetChild(2).localPosition = new Vector3(0, 0, 5);
        // HorCenter: a total width of 100+10+60 = 170, centred, starts at -85, so the centres are
        // -35 and 55. VerCenter: a total height of 70 starts at 35, giving 25 and -15. Left runs
        // from 0: 50, then 100+10+30 = 140.
        var expected = new Dictionary<LT, Vector3[]>
        {
            [LT.HorCenter] = new[] { V(-35, 0), V(55, 0) },
            [LT.Left] = new[] { V(50, 0), V(140, 0) },
            [LT.Right] = new[] { V(-50, 0), V(-140, 0) },
            [LT.Up] = new[] { V(0, -10), V(0, -50) },
            [LT.Down] = new[] { V(0, 10), V(0, 50) },
            [LT.UpLeft_V_Zero] = new[] { V(-35, -10), V(-55, -50) },
            [LT.UpLeft_V_Middle] = new[] { V(-35, 25), V(-55, -15) },
            [LT.VerCenter] = new[] { V(0, 25), V(0, -15) },
        };
        foreach (var pair in expected)
        {
            Assert.Equal(2, UILayOutStyler.RefreshLayOut(row, pair.Key, 10));
            var got = Kids(row);
            Assert.Equal(5f, got[1].z);
            Assert.True(pair.Value.SequenceEqual(got.Select(p => V(p.x, p.y))), pair.Key.ToString());
        }
        // Without the rect flag the row keeps its initial size of 100 by 100.
        Assert.Equal(new Vector2(100, 100), ((RectTransform)row.transform).sizeDelta);
        // A null row lays out nothing and returns 0.
        Assert.Equal(0, UILayOutStyler.RefreshLayOut(null, LT.Left, 10));
    }

    [Fact]
    public void RefreshLayOutSizesTextsAndScaledRectsAndTheParent()
    {
        var row = Row((30, 10));
        row.transform.GetChild(0).localScale = new Vector3(2, 1, 1);
        var text = new GameObject("T").AddComponent<Text>();
        text.transform.SetParent(row.transform, false);
        text.rectTransform.sizeDelta = new Vector2(50, 20);
        text.fontSize = 20;
        text.text = "abcdefgh";
        text.horizontalOverflow = HorizontalWrapMode.Overflow;
        // The scaled child counts as 60 wide; with Overflow the text counts by its rect, 50 by 20.
        // The parent gets the sums of widths and of heights, plus the padding of 6 on each.
        UILayOutStyler.RefreshLayOut(row, LT.Left, 0, true, false, false, 6);
        Assert.Equal(new Vector2(60 + 50 + 6, 10 + 20 + 6), ((RectTransform)row.transform).sizeDelta);
        text.horizontalOverflow = HorizontalWrapMode.Wrap;
        text.transform.localScale = new Vector3(2, 2, 1);
        // With Wrap and scale 2 the text counts as 160 wide, twice eight 10-wide glyphs, so its
        // centre sits at 60+80.
        UILayOutStyler.RefreshLayOut(row, LT.Left, 0, true);
        Assert.Equal(new Vector2(60 + 160, 10 + 80), ((RectTransform)row.transform).sizeDelta);
        Assert.Equal(V(60 + 80, 0), Kids(row)[1]);
    }

    [Fact]
    public void StylerComponentUsesItsFieldsAndKeepsOriginalAxes()
    {
        var row = Row((100, 20), (60, 40));
        foreach (Transform t in new[] { row.transform.GetChild(0), row.transform.GetChild(1) }) t.localPosition = V(7, 8);
        var styler = row.AddComponent<UILayOutStyler>();
        styler.layoutType = LT.Right;
        styler.space = 10;
        // useOriY keeps each child's y of 8 while Right sets x to -50 and -140.
        styler.useOriY = true;
        styler.needSetRect = true;
        // needSetRect sizes the row to the sums plus one space: 100+10+60 = 170 and 20+10+40 = 70.
        styler.SetCurLayOut();
        Assert.Equal(new[] { V(-50, 8), V(-140, 8) }, Kids(row));
        Assert.Equal(new Vector2(170, 70), ((RectTransform)row.transform).sizeDelta);
        styler.useOriY = false;
        styler.useOriX = true;
        styler.needSetRect = false;
        // Now x stays (useOriX), and Up with no space sets y to -10 and -(20+20) = -40; with
        // needSetRect off the size is left alone.
        styler.LayOutStyler(LT.Up, 0);
        Assert.Equal(new[] { V(-50, -10), V(-140, -40) }, Kids(row));
        Assert.Equal(new Vector2(170, 70), ((RectTransform)row.transform).sizeDelta);
    }

    [Fact]
    public void TypeMakerLayOutStylerLaysOutItsShownItems()
    {
        var m = List(GridSortType.OffPos);
        m.Maker(2, null);
        // Left with a space of 5 puts the two 100-wide items at 50 and 155; with the rect flag
        // Content becomes 100+5+100 by 30+5+30.
        m.LayOutStyler(LT.Left, 5, true);
        Assert.Equal(new[] { V(50, 0), V(155, 0) }, Shown(m));
        Assert.Equal(new Vector2(205, 65), ((RectTransform)m.modelParent.transform).sizeDelta);
    }
}
