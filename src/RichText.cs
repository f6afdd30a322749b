/*
 * Draws a Unity UI Text whose string can carry <u> underline and <url=...> link tags on top of
 * Unity's own rich text, and provides helpers that build and take apart "@player" mention markup.
 * RichText strips those two tag kinds into realText whenever its vertices are marked dirty, lays
 * out and meshes realText, then walks the original string against the generated quads to add
 * underline bars and gather one hit box per line of each link. A click inside a box raises
 * onClickUrl with that link's payload. richDataDic is rebuilt by CheckRichText and read by both
 * the mesh pass and the click handler, so link boxes exist only after a mesh rebuild.
 * RichTextTools, AtPlayerSpecContent and AtPlayerFullContent convert between the markup form of a
 * message and a plain form where each mention is just "@name", and RichTextAlphaSupport forces
 * vertex alpha to the Text color's alpha.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A Text that keeps its authored string in text but lays out realText, and clicks on link boxes
/// are routed to onClickUrl.
/// </summary>
[AddComponentMenu("UI/RichText", 12)]
public class RichText : Text, IPointerClickHandler, IEventSystemHandler
{
	/// <summary>
	/// realText is recomputed whenever the mesh is marked dirty, so the layout sizes and the mesh
	/// both use the text without &lt;u&gt; and &lt;url&gt; tags. Other tags stay in for Unity's own
	/// rich text.
	/// </summary>
	public override void SetVerticesDirty()
	{
		base.SetVerticesDirty();
		// With rich text off, the raw text is used and richDataDic and hasUrl keep whatever the
		// last CheckRichText left.
		realText = (base.supportRichText ? CheckRichText() : text);
	}

	/// <summary>
	/// Receives the characters between "&lt;url=" and "&gt;" of the clicked link, for example
	/// "@|42" or "web|..." as written by RichTextTools.
	/// </summary>
	public event Action<string> onClickUrl;

	/// <summary>
	/// Adds or removes one subscriber. Removing a delegate that was never added leaves the event
	/// unchanged.
	/// </summary>
	public void SetClickUrlEvent(Action<string> pOnClick, bool pIsAdd)
	{
		if (pIsAdd)
		{
			onClickUrl += pOnClick;
		}
		else
		{
			onClickUrl -= pOnClick;
		}
	}

	public override float preferredWidth
	{
		get
		{
			var textGenerationSettings = GetGenerationSettings(Vector2.zero);
			// Measures realText so stripped tag characters add no width. The division turns
			// generator pixels into local units.
			return cachedTextGeneratorForLayout.GetPreferredWidth(realText, textGenerationSettings) / pixelsPerUnit;
		}
	}

	public override float preferredHeight
	{
		get
		{
			// Measured at the current pixel-adjusted width, so wrapping matches the width the mesh
			// will use.
			var textGenerationSettings = GetGenerationSettings(new Vector2(GetPixelAdjustedRect().size.x, 0.0f));
			return cachedTextGeneratorForLayout.GetPreferredHeight(realText, textGenerationSettings) / pixelsPerUnit;
		}
	}

	/// <summary>
	/// Follows Text's own mesh build, but generates from realText and then lets DoRich append
	/// underline quads and link boxes.
	/// </summary>
	protected override void OnPopulateMesh(VertexHelper toFill)
	{
		if (font == null)
		{
			return;
		}

		// While this is set, Text ignores font-texture-rebuilt notifications, so glyph requests
		// made during generation do not start another rebuild.
		m_DisableFontTextureRebuiltCallback = true;

		Vector2 extents = rectTransform.rect.size;

		var settings = GetGenerationSettings(extents);
		cachedTextGenerator.PopulateWithErrors(realText, settings, gameObject);

		var verts = cachedTextGenerator.verts;
		float unitsPerPixel = 1 / pixelsPerUnit;
		int vertCount = verts.Count;

		if (vertCount <= 0)
		{
			toFill.Clear();
			return;
		}

		Vector2 roundingOffset = verts[0].position * unitsPerPixel;
		// The snap offset of the first vertex is applied to every vertex, so the whole block moves
		// by one rounding amount.
		roundingOffset = PixelAdjustPoint(roundingOffset) - roundingOffset;
		toFill.Clear();
		for (int i = 0; i < vertCount; ++i)
		{
			// i & 3 is i mod 4. Vertices 0..3 fill the scratch quad, and it is emitted when the
			// fourth arrives at i = 3.
			int tempVertsIndex = i & 3;
			m_TempVerts[tempVertsIndex] = verts[i];
			m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
			m_TempVerts[tempVertsIndex].position.x += roundingOffset.x;
			m_TempVerts[tempVertsIndex].position.y += roundingOffset.y;
			if (tempVertsIndex == 3)
				toFill.AddUIVertexQuad(m_TempVerts);
		}

		m_DisableFontTextureRebuiltCallback = false;

		if (!supportRichText)
			return;

		// Gets the raw generator vertices in pixels and the same rounding offset, so the bars and
		// boxes line up with the glyph quads added above.
		DoRich(toFill, verts, roundingOffset);
	}

	/// <summary>
	/// Scratch quad shared by OnPopulateMesh, DoRich and AddLine. AddLine writes only color and
	/// position, so the uv0 that DoRich sets stays in place for every bar.
	/// </summary>
	private readonly UIVertex[] m_TempVerts = new UIVertex[4];

	/// <summary>
	/// Walks the original text one character at a time, maps each drawn character to its quad,
	/// merges consecutive underlined quads into bars, and grows link boxes. It returns at once when
	/// no tag was parsed.
	/// </summary>
	private void DoRich(VertexHelper toFill, IList<UIVertex> verts, Vector2 roundingOffset)
	{
		if (richDataDic.Count == 0)
		{
			return;
		}

		var chars = cachedTextGenerator.characters;
		var lines = cachedTextGenerator.lines;

		// With best fit, the generator may have used a smaller size, and the underscore must be
		// sampled at that size.
		int fontsize = resizeTextForBestFit ? cachedTextGenerator.fontSizeUsedForBestFit : fontSize;
		font.RequestCharactersInTexture("_", fontsize, fontStyle);
		CharacterInfo info;
		if (font.GetCharacterInfo('_', out info, fontsize, fontStyle))
		{
			// Each bar samples the middle third of the underscore glyph horizontally. The corners
			// are top-left, top-right, bottom-right, bottom-left, the order AddLine uses. If the
			// lookup fails, uv0 keeps the values of the last glyph quad.
			m_TempVerts[0].uv0 = 0.6666667f * info.uvTopLeft + 0.33333334f * info.uvTopRight;
			m_TempVerts[1].uv0 = 0.33333334f * info.uvTopLeft + 0.6666667f * info.uvTopRight;
			m_TempVerts[2].uv0 = 0.33333334f * info.uvBottomLeft + 0.6666667f * info.uvBottomRight;
			m_TempVerts[3].uv0 = 0.6666667f * info.uvBottomLeft + 0.33333334f * info.uvBottomRight;
		}

		float unitsPerPixel = 1 / pixelsPerUnit;
		int textLen = text.Length;

		int lineIndex = 0;
		// Bottom of the current line in generator pixels, e.g. topY 40 and height 24 give 16.
		// Underlines sit on this value.
		float lineY = lines[lineIndex].topY - lines[lineIndex].height;
		// int.MaxValue means there is no further line to move to.
		int nextLineStartCharIdx = int.MaxValue;
		if (lines.Count > lineIndex + 1)
		{
			nextLineStartCharIdx = lines[lineIndex + 1].startCharIdx;
		}

		bool hasU = false;

		int blankCount = 0;
		int newlineCount = 0;
		int addCount = 0;
		int underlineCount = 0;

		// float.MinValue marks that no underline run is open.
		float underlineY = float.MinValue;
		Color preColor = default;
		float lineStartX = 0;
		float lineEndX = 0;

		RichData urlData = null;
		int urlLineIndex = -1;
		Bounds bounds = default;

		for (int i = 0; i < textLen; i++)
		{
			if (richDataDic.TryGetValue(i, out RichData data))
			{
				// Skips the rest of the tag. The loop's i++ then steps past its last character.
				i += data.count - 1;

				switch (data.type)
				{
					case RichType.U:
						hasU = data.startOrEnd;
						// <u> tags are absent from realText, so they shift realText positions like
						// <url> tags do.
						underlineCount += data.count;

						// A closing </u> ends the open run on whatever line it reached.
						if (!hasU && underlineY > float.MinValue)
						{
							AddLine(toFill, roundingOffset, preColor, lineStartX, lineEndX, underlineY, info.glyphHeight);
							underlineY = float.MinValue;
						}
						break;

					case RichType.Default:
						// Kept tags are in realText but make no quads, so they shift only the
						// vertex index.
						addCount += data.count;
						break;

					case RichType.Url:
						underlineCount += data.count;

						RichData prevUrlData = urlData;
						urlData = data.startOrEnd ? data : null;
						if (urlData != null)
						{
							// An opening link clears its boxes, so each rebuild replaces the boxes
							// rather than adding to them.
							urlData.boxs.Clear();
						}
						else if (urlLineIndex >= 0)
						{
							// A closing link hands the box of its last line to the link it closes.
							prevUrlData.boxs.Add(bounds);
							urlLineIndex = -1;
						}
						break;
				}

				continue;
			}

			// index is the position in realText, the text the generator's line startCharIdx values
			// refer to.
			int index = i - underlineCount;

			// The line advances at most one step per character, the first time a realText position
			// reaches the next line's start.
			if (i - underlineCount >= nextLineStartCharIdx)
			{
				++lineIndex;
				lineY = lines[lineIndex].topY - lines[lineIndex].height;

				if (lines.Count > lineIndex + 1)
				{
					nextLineStartCharIdx = lines[lineIndex + 1].startCharIdx;
				}
				else
				{
					nextLineStartCharIdx = int.MaxValue;
				}
			}

			// Maps a character of text to its quad. Four kinds of character are counted here. <u>
			// and <url> tags are removed from realText (underlineCount). Other tags are counted as
			// drawing no quad (addCount), and so are skipped spaces, tabs and newlines
			// (blankCount). A degenerate quad (newlineCount) adds one quad with no character.
			// Every quad is four vertices.
			int vertexIndex = (index - addCount - blankCount + newlineCount) * 4;
			// Stops once the text needs more quads than the generator produced.
			if (vertexIndex + 3 >= verts.Count)
				break;

			// When top-right and bottom-right share a y, the quad has zero height and belongs to
			// no character. Stepping i back retries the same character against the following quad.
			if (verts[vertexIndex + 1].position.y == verts[vertexIndex + 2].position.y)
			{
				newlineCount++;
				i--;
				continue;
			}

			// A newline in text is counted as taking no quad.
			if (text[i] == '\n')
			{
				blankCount++;
				continue;
			}

			// Spaces and tabs never start or extend a bar themselves. A run that crosses them
			// reaches to the right edge of the next drawn character.
			if (text[i] == ' ' || text[i] == '\t')
			{
				blankCount++;
				continue;
			}

			if (hasU)
			{
				// underlineY holds the lineY of the open underline run, or float.MinValue when no
				// run is open. A run is flushed when the line or the vertex color changes, so each
				// line and each color gets its own bar.
				if (underlineY != lineY)
				{
					if (underlineY > float.MinValue)
					{
						AddLine(toFill, roundingOffset, preColor, lineStartX, lineEndX, underlineY, info.glyphHeight);
					}
					lineStartX = verts[vertexIndex + 0].position.x;
					lineEndX = verts[vertexIndex + 1].position.x;
					preColor = verts[vertexIndex].color;
					underlineY = lineY;
				}
				else if (verts[vertexIndex + 0].color == preColor)
				{
					// Same color: the bar grows to this character's right edge.
					lineEndX = verts[vertexIndex + 1].position.x;
				}
				else
				{
					// Color change: the old bar ends at this character's left edge, and a new run
					// starts with this character.
					lineEndX = verts[vertexIndex + 0].position.x;
					AddLine(toFill, roundingOffset, preColor, lineStartX, lineEndX, underlineY, info.glyphHeight);
					lineStartX = verts[vertexIndex + 0].position.x;
					lineEndX = verts[vertexIndex + 1].position.x;
					preColor = verts[vertexIndex].color;
				}
			}

			if (urlData != null)
			{
				// urlLineIndex is the line index of the link box being grown, or -1 when none is
				// open. There is one Bounds per line the link spans, in the same local units and
				// pixel rounding as the mesh, so OnPointerClick can test against it directly.
				if (urlLineIndex != lineIndex)
				{
					if (urlLineIndex >= 0)
					{
						urlData.boxs.Add(bounds);
					}

					// The box starts as a point at the quad's top-right corner and takes in its
					// bottom-left corner, so it covers the character. It is converted to local
					// units with the mesh's rounding offset.
					bounds = new Bounds(
						verts[vertexIndex + 1].position * unitsPerPixel + (Vector3)roundingOffset,
						Vector3.zero);
					bounds.Encapsulate(verts[vertexIndex + 3].position * unitsPerPixel + (Vector3)roundingOffset);

					urlLineIndex = lineIndex;
				}
				else
				{
					bounds.Encapsulate(verts[vertexIndex + 1].position * unitsPerPixel + (Vector3)roundingOffset);
					bounds.Encapsulate(verts[vertexIndex + 3].position * unitsPerPixel + (Vector3)roundingOffset);
				}
			}
		}

		// Closes a run left open by text with no </u>.
		if (hasU && underlineY > float.MinValue)
		{
			AddLine(toFill, roundingOffset, preColor, lineStartX, lineEndX, underlineY, info.glyphHeight);
			underlineY = float.MinValue;
		}

		// Stores the last line's box of a link with no </url>.
		if (urlData != null && urlLineIndex >= 0)
		{
			urlData.boxs.Add(bounds);
			urlLineIndex = -1;
		}
	}

	/// <summary>
	/// Adds one bar quad from combineMinX to combineMaxX, rising glyphHeight above lineY. All
	/// inputs are generator pixels. Example: pixelsPerUnit 2, x 10..50, lineY -20, glyphHeight 4
	/// and zero offset give x 5..25 and y -10..-8.
	/// </summary>
	private void AddLine(VertexHelper toFill, Vector2 roundingOffset, Color color, float combineMinX, float combineMaxX, float lineY, float glyphHeight)
	{
		float unitsPerPixel = 1 / pixelsPerUnit;

		m_TempVerts[0].color = color;
		m_TempVerts[1].color = color;
		m_TempVerts[2].color = color;
		m_TempVerts[3].color = color;
		//设置顶点坐标
		m_TempVerts[0].position.x = combineMinX * unitsPerPixel + roundingOffset.x;
		m_TempVerts[1].position.x = combineMaxX * unitsPerPixel + roundingOffset.x;
		m_TempVerts[2].position.x = combineMaxX * unitsPerPixel + roundingOffset.x;
		m_TempVerts[3].position.x = combineMinX * unitsPerPixel + roundingOffset.x;

		m_TempVerts[0].position.y = (lineY + glyphHeight) * unitsPerPixel + roundingOffset.y;
		m_TempVerts[1].position.y = (lineY + glyphHeight) * unitsPerPixel + roundingOffset.y;
		m_TempVerts[2].position.y = (lineY) * unitsPerPixel + roundingOffset.y;
		m_TempVerts[3].position.y = (lineY) * unitsPerPixel + roundingOffset.y;

		toFill.AddUIVertexQuad(m_TempVerts);
	}

	/// <summary>
	/// Default tags are left in realText for Unity to render. U and Url tags are removed from it
	/// and handled by DoRich.
	/// </summary>
	public enum RichType
	{
		Default,
		U,
		Url,
	}

	/// <summary>
	/// Keyed by the index in text of each parsed tag's '&lt;'. Rebuilt by CheckRichText.
	/// </summary>
	private Dictionary<int, RichData> richDataDic = new Dictionary<int, RichData>();

	/// <summary>
	/// One parsed tag. startOrEnd is true for an opening tag, index equals the dictionary key,
	/// count is the tag's length, and offsetI is the total length of the tags before it.
	/// </summary>
	public class RichData
	{
		public RichType type { get; private set; }
		public bool startOrEnd { get; private set; }
		public int index { get; private set; }
		public int count { get; private set; }
		public int offsetI { get; private set; }
		public string url { get; private set; }

		/// <summary>
		/// For an opening Url, one box per line the link covers, refilled by DoRich.
		/// </summary>
		public List<Bounds> boxs = new List<Bounds>();

		public RichData(RichType type, bool startOrEnd, int index, int count, int offsetI)
		{
			this.type = type;
			this.startOrEnd = startOrEnd;
			this.index = index;
			this.count = count;
			this.offsetI = offsetI;
		}

		public void SetUrl(string url)
		{
			this.url = url;
		}
	}

	/// <summary>
	/// realText is text without U and Url tags. hasUrl is true when the last CheckRichText found
	/// any link tag.
	/// </summary>
	private string realText;
	private bool hasUrl;

	/// <summary>
	/// One builder shared by every RichText, cleared at the start of each use. ToString copies out
	/// the result.
	/// </summary>
	private static StringBuilder StaticTempBuilder = new StringBuilder(1024);

	/// <summary>
	/// Two passes. The first fills richDataDic. The second copies text, dropping U and Url tags and
	/// copying kept tags character by character.
	/// </summary>
	public string CheckRichText()
	{
		richDataDic.Clear();
		int offsetI = 0;
		for (int i = 0; i < text.Length; i++)
		{
			// ParseRich moves i to the last character of a tag it recognizes, so tags never
			// overlap and keys never repeat.
			ParseRich(ref i, ref offsetI);
		}

		hasUrl = false;
		StaticTempBuilder.Clear();
		for (int i = 0; i < text.Length; i++)
		{
			RichData data;
			if (richDataDic.TryGetValue(i, out data))
			{
				if (data.type == RichType.Url)
				{
					hasUrl = true;
				}

				if (data.type != RichType.Default)
				{
					i += data.count - 1;
					continue;
				}
			}

			StaticTempBuilder.Append(text[i]);
		}

		return StaticTempBuilder.ToString();
	}

	/// <summary>
	/// Tries to recognize a tag starting at text[i]. Matching is case-sensitive and checked in a
	/// fixed order, with length guards before each group. On a match it adds an entry, moves i to
	/// the tag's last character and adds the tag length to offsetI. A '&lt;' that matches nothing
	/// stays ordinary text.
	/// </summary>
	void ParseRich(ref int i, ref int offsetI)
	{
		int len = text.Length;
		if (i + 3 > len || text[i] != '<')
		{
			return;
		}

		// Three-character tags: <u>, <b>, <i>.
		if (text[i + 2] == '>')
		{
			if (text[i + 1] == 'u')
			{
				int c = 3;
				var value = new RichData(RichType.U, true, i, c, offsetI);
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
			if (text[i + 1] == 'b' || text[i + 1] == 'i')
			{
				int c = 3;
				var value = new RichData(RichType.Default, true, i, c, offsetI);
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
		}
		if (i + 4 > len)
		{
			return;
		}

		// Four-character closing tags: </u>, </b>, </i>.
		if (text[i + 3] == '>')
		{
			if (text[i + 1] == '/' && text[i + 2] == 'u')
			{
				int c = 4;
				var value = new RichData(RichType.U, false, i, c, offsetI);
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
			if ((text[i + 1] == '/' && text[i + 2] == 'b') || (text[i + 1] == '/' && text[i + 2] == 'i'))
			{
				int c = 4;
				var value = new RichData(RichType.Default, false, i, c, offsetI);
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
		}
		if (i + 6 > len)
		{
			return;
		}

		if (text[i + 5] == '>' && text[i + 1] == '/' && text[i + 2] == 'u' && text[i + 3] == 'r' && text[i + 4] == 'l')
		{
			int c = 6;
			var value = new RichData(RichType.Url, false, i, c, offsetI);
			richDataDic.Add(i, value);
			i += c - 1;
			offsetI += c;
			return;
		}
		// The payload runs from after "=" up to the next '>'. For "<url=abc>", c is 9 and
		// Substring(i + 5, 3) gives "abc".
		if (text[i + 1] == 'u' && text[i + 2] == 'r' && text[i + 3] == 'l' && text[i + 4] == '=')
		{
			int k = text.IndexOf('>', i + 4);
			if (k != -1)
			{
				int c = k - i + 1;
				var value = new RichData(RichType.Url, true, i, c, offsetI);
				value.SetUrl(text.Substring(i + 5, c - 6));
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
		}
		// The entry length is 7, the length of "</size>".
		if (text[i + 1] == '/' && text[i + 2] == 's' && text[i + 3] == 'i' && text[i + 4] == 'z' && text[i + 5] == 'e')
		{
			int c = 7;
			var value = new RichData(RichType.Default, false, i, c, offsetI);
			richDataDic.Add(i, value);
			i += c - 1;
			offsetI += c;
			return;
		}
		// Opening tags whose length runs to the next '>': <quad ...>, <size=...>, <color=...>.
		if (text[i + 1] == 'q' && text[i + 2] == 'u' && text[i + 3] == 'a' && text[i + 4] == 'd' && text[i + 5] == ' ')
		{
			int k = text.IndexOf('>', i + 5);
			if (k != -1)
			{
				int c = k - i + 1;
				var value = new RichData(RichType.Default, true, i, c, offsetI);
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
		}
		if (text[i + 1] == 's' && text[i + 2] == 'i' && text[i + 3] == 'z' && text[i + 4] == 'e' && text[i + 5] == '=')
		{
			int k = text.IndexOf('>', i + 5);
			if (k != -1)
			{
				int c = k - i + 1;
				var value = new RichData(RichType.Default, true, i, c, offsetI);
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
		}
		if (i + 7 > len)
		{
			return;
		}

		if (text[i + 1] == 'c' && text[i + 2] == 'o' && text[i + 3] == 'l' && text[i + 4] == 'o' && text[i + 5] == 'r' && text[i + 6] == '=')
		{
			int k = text.IndexOf('>', i + 6);
			if (k != -1)
			{
				int c = k - i + 1;
				var value = new RichData(RichType.Default, true, i, c, offsetI);
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
		}
		if (i + 8 > len)
		{
			return;
		}

		// The entry length is 8, the length of "</color>".
		if (text[i + 1] == '/' && text[i + 2] == 'c' && text[i + 3] == 'o' && text[i + 4] == 'l' && text[i + 5] == 'o' && text[i + 6] == 'r')
		{
			int c = 8;
			var value = new RichData(RichType.Default, false, i, c, offsetI);
			richDataDic.Add(i, value);
			i += c - 1;
			offsetI += c;
			return;
		}
		if (i + 9 > len)
		{
			return;
		}

		if (i + 11 > len)
		{
			return;
		}

		// Eleven characters: "</material>".
		if (text[i + 10] == '>' && text[i + 1] == '/' && text[i + 2] == 'm' && text[i + 3] == 'a' && text[i + 4] == 't' && text[i + 5] == 'e' && text[i + 6] == 'r' && text[i + 7] == 'i' && text[i + 8] == 'a' && text[i + 9] == 'l')
		{
			int c = 11;
			var value = new RichData(RichType.Default, false, i, c, offsetI);
			richDataDic.Add(i, value);
			i += c - 1;
			offsetI += c;
			return;
		}
		if (i + 12 > len)
		{
			return;
		}

		if (text[i + 1] == 'm' && text[i + 2] == 'a' && text[i + 3] == 't' && text[i + 4] == 'e' && text[i + 5] == 'r' && text[i + 6] == 'i' && text[i + 7] == 'a' && text[i + 8] == 'l' && text[i + 9] == '=')
		{
			int k = text.IndexOf('>', i + 9);
			if (k != -1)
			{
				int c = k - i + 1;
				var value = new RichData(RichType.Default, true, i, c, offsetI);
				richDataDic.Add(i, value);
				i += c - 1;
				offsetI += c;
				return;
			}
		}
	}

	/// <summary>
	/// Raises onClickUrl for every link box that contains the click.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		if (!hasUrl)
		{
			return;
		}
		if (text.Length <= 0)
		{
			return;
		}
		if (cachedTextGenerator.verts.Count <= 0)
		{
			return;
		}

		// Converted into this object's local space, the space of the boxes, and flattened onto the
		// text plane so only x and y decide.
		var localPos = transform.InverseTransformPoint(eventData.pointerCurrentRaycast.worldPosition);
		localPos.z = 0;

		// Each opening link is tested. A point inside several boxes invokes the event once per
		// box.
		foreach (var data in richDataDic.Values)
		{
			if (data.type != RichType.Url || !data.startOrEnd)
			{
				continue;
			}

			for (int i = 0; i < data.boxs.Count; i++)
			{
				if (data.boxs[i].Contains(localPos))
				{
					Debug.Log("OnClick Url:" + data.url);
					onClickUrl?.Invoke(data.url);
				}
			}
		}
	}
}






public static class RichTextTools
{
	/// <summary>
	/// Hex color values without the leading '#', as they appear inside color tags.
	/// </summary>
	public static string BlueColorStr = "47B3FF";
	public static string GreyColorStr = "FFFFFF";

	public static bool IsExistAtStr(string checkStr, string playerId)
	{
		// True only when the exact opening mention tag for this id is present.
		string keyStr = "<url=@|" + playerId + ">";

		if (checkStr.Contains(keyStr))
		{
			return true;
		}

		return false;
	}

	public static string GetPlayerId(string playUrl)
	{
		// Removes every "@|", e.g. "@|42" gives "42".
		return playUrl.Replace("@|", "");
	}

	/// <summary>
	/// &lt;url=@|playerId&gt;&lt;color=#47B3FF&gt;@playerName&lt;/color&gt;&lt;/url&gt;
	/// </summary>
	public static string AppendAtStr(string playerName, string playerId)
	{
		return string.Format("<url=@|{0}>", playerId) + string.Format("<color=#{0}>", BlueColorStr) + "@" + playerName + "</color></url>";
	}

	/// <summary>
	/// Splits on '|' and recolors only the segment after the (pIndex+1)-th '|'. In text made of
	/// mentions, that is the id, color tag and name of mention pIndex. Example:
	/// "&lt;url=@|7&gt;...&lt;url=@|9&gt;..." with pIndex 0 edits the segment starting "7&gt;".
	/// </summary>
	public static string SetPlayerDescUrlColor(string pUrl, int pIndex, string pUseColorString = "")
	{
		string[] splitArr = pUrl.Split('|');

		string retStr = "";

		if (splitArr != null && splitArr.Length > 0)
		{
			for (int i = 0; i < splitArr.Length; i++)
			{
				string infor = splitArr[i];

				if (i == pIndex + 1)
				{
					if (string.IsNullOrEmpty(pUseColorString))
					{
						infor = infor.Replace(BlueColorStr, GreyColorStr);
					}
					else
					{
						infor = infor.Replace(BlueColorStr, pUseColorString);
					}
				}

				if (i < splitArr.Length - 1)
				{
					retStr += infor + "|";
				}
				else
				{
					retStr += infor;
				}
			}
		}

		return retStr;
	}

	public static List<string> GetAtPlayerIdsUrl(string pUrl)
	{
		List<string> retList = new List<string>();

		string[] splitArr = pUrl.Split('|');

		if (splitArr != null && splitArr.Length > 0)
		{
			for (int i = 0; i < splitArr.Length; i++)
			{
				string infor = splitArr[i];

				if (i > 0 && splitArr[i - 1].EndsWith("<url=@") && infor.Contains("color"))
				{
					var index = infor.IndexOf('>');
					if (index >= 0)
					{
						var v = infor.Substring(0, index);
						retList.Add(v);
					}
				}
			}
		}

		return retList;
	}


	/// <summary>
	/// Returns the number of '|' plus one, so a string with no '|' gives 1.
	/// </summary>
	public static int GetAtCount(string oriStr)
	{
		string[] splitArr = oriStr.Split('|');

		if (splitArr.Length > 0)
		{
			return splitArr.Length;
		}

		return 0;
	}



	public static bool IsExistrWebUrl(string checkStr)
	{
		string keyStr = "<url=web|";

		if (checkStr.Contains(keyStr))
		{
			return true;
		}

		return false;
	}

	public static string GetWebUrl(string webUrl)
	{
		return webUrl.Replace("web|", "");
	}

	/// <summary>
	/// Case-insensitive check for any of the three markers anywhere in the string.
	/// </summary>
	public static bool IsCanUseWebUrl(string webUrl)
	{
		// www.  http://  https://

		string lower = webUrl.ToLower();
		if (lower.Contains("www."))
		{
			return true;
		}
		if (lower.Contains("http://"))
		{
			return true;
		}
		if (lower.Contains("https://"))
		{
			return true;
		}

		return false;
	}

	public static string AppendWebStr(string webName, string webUrl)
	{
		return "<url=web|" + webUrl + "><u><color=#2881FF>" + webName + "</color></u></url>";
	}



	public static AtPlayerFullContent GetAnsyicUrl(string pFullContent)
	{
		AtPlayerFullContent retData = new AtPlayerFullContent(pFullContent);

		List<AtPlayerSpecContent> retKeyConts = new List<AtPlayerSpecContent>();

		// Web links do not match the color or closing separators because of their <u> tag, so only
		// their "<url=" is cut off.
		var strArr = new string[3] { "<url=", "><color=#" + BlueColorStr + ">", "</color></url>" };

		string simpleCont = pFullContent;

		string[] splitArr = pFullContent.Split(strArr, StringSplitOptions.None);

		int indexOffset = 0;

		// Without closing mention markup, the plain text is the input and the mention list stays
		// empty.
		if (pFullContent.Contains("</color></url>"))
		{
			simpleCont = "";
			if (splitArr != null && splitArr.Length > 0)
			{
				bool isPre = false;
				for (int i = 0; i < splitArr.Length; i++)
				{
					string infor = splitArr[i];
					// A web link keeps the "<url=" that the split took off.
					if (infor.StartsWith("web|")) infor = "<url=" + infor;

					// A piece holding "@|" is the id. The next piece holding '@' is taken as that
					// mention's name, and any other piece clears the flag.
					if (infor.Contains("@|"))
					{
						isPre = true;
						continue;
					}
					else if (infor.Contains("@"))
					{
						if (isPre)
						{
							AtPlayerSpecContent ap = new AtPlayerSpecContent();
							ap.simpleContent = infor;

							string newInfor = infor;

							if (infor.StartsWith("@"))
							{
								newInfor = infor.Substring(1);
							}

							// The markup is rebuilt from the name with its leading '@' removed,
							// used as both name and id.
							ap.fullContent = RichTextTools.AppendAtStr(newInfor, newInfor);
							// The start is the plain text's length so far.
							ap.startIndex = indexOffset;
							ap.length = infor.Length;

							retKeyConts.Add(ap);

							simpleCont += infor;

							indexOffset += infor.Length;

							isPre = false;
						}
						else
						{
							simpleCont += infor;
							indexOffset += infor.Length;
							isPre = false;
						}
					}
					else
					{
						simpleCont += infor;
						indexOffset += infor.Length;
						isPre = false;
					}
				}
			}
		}

		retData.simpleCotent = simpleCont;

		retData.specContents = retKeyConts;

		return retData;
	}
}


public class AtPlayerSpecContent
{
	public int startIndex;
	public int length;
	public string simpleContent;
	public string fullContent;

	public string GetFullContent()
	{
		// Strips every '@' and rebuilds the markup from what remains, storing and returning it.
		string oriStr = this.simpleContent.Replace("@", "");
		this.fullContent = RichTextTools.AppendAtStr(oriStr, oriStr);

		return this.fullContent;
	}

	public bool IsExistPlayerName(string pPlayerName)
	{
		if (this.simpleContent.Contains(pPlayerName))
		{
			return true;
		}

		return false;
	}

	public bool IsPssSimpleContent(string pSimpleContent)
	{
		// True while the given plain text still contains this mention's "@name".
		if (pSimpleContent.Contains(this.simpleContent))
		{
			return true;
		}

		return false;
	}
}


/// <summary>
/// A message in both forms, with the mentions that link them.
/// </summary>
public class AtPlayerFullContent
{
	public string fullContent;
	public string simpleCotent;

	public List<AtPlayerSpecContent> specContents = new List<AtPlayerSpecContent>(); //可能有多个相同名字的@玩家

	public AtPlayerFullContent(string pFullContent)
	{
		this.fullContent = pFullContent;
	}

	public int GetAtPlayerCount()
	{
		return this.specContents.Count;
	}

	public bool IsExistPlayerName(string pPlayerName)
	{
		for (int i = 0; i < this.specContents.Count; i++)
		{
			if (this.specContents[i].IsExistPlayerName(pPlayerName))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 重设精简内容
	/// </summary>
	public void OnSetNewSimpleContent(string pNewSimpleContent)
	{
		// Replaces the plain text and drops every mention whose "@name" no longer appears in it.
		// When none remain, the markup becomes the plain text.
		this.simpleCotent = pNewSimpleContent;

		// Collects first and removes afterwards, so the list is not changed while it is being
		// indexed.
		List<AtPlayerSpecContent> deleteSpecCont = new List<AtPlayerSpecContent>();

		for (int i = 0; i < this.specContents.Count; i++)
		{
			AtPlayerSpecContent item = this.specContents[i];

			if (!item.IsPssSimpleContent(pNewSimpleContent))
			{
				deleteSpecCont.Add(item);
			}
		}

		//delete
		for (int i = 0; i < deleteSpecCont.Count; i++)
		{
			this.specContents.Remove(deleteSpecCont[i]);
		}

		if (specContents.Count < 1)
		{
			fullContent = simpleCotent;
		}
	}

	/// <summary>
	/// 获取新富文本
	/// </summary>
	public string GetNewFullContent()
	{
		// Rebuilds markup by replacing each mention's "@name" in the plain text with its stored
		// markup.
		string newSimpleContent = this.simpleCotent;

		for (int i = 0; i < this.specContents.Count; i++)
		{
			AtPlayerSpecContent childAt = this.specContents[i];

			// Replace swaps every occurrence, not only the one at startIndex, so a name that an
			// earlier mention already replaced is not replaced again inside its markup.
			if (this.specContents.FindIndex(s => s.simpleContent == childAt.simpleContent) < i)
				continue;
			newSimpleContent = newSimpleContent.Replace(childAt.simpleContent, childAt.fullContent);
		}

		return newSimpleContent;
	}

	/// <summary>
	/// 添加输入@字符串
	/// </summary>
	public void OnAddAtPlayer(string pPlayerName, ulong pUserId)
	{
		// Appends "@name" to the plain text and records its markup with the numeric id. Example:
		// plain "hi " plus Ann, id 42, gives "hi @Ann" and markup
		// "<url=@|42>...@Ann</color></url>".
		string simpleCont = "@" + pPlayerName;

		AtPlayerSpecContent spcKey = new AtPlayerSpecContent();
		spcKey.simpleContent = simpleCont;

		// startIndex is the current length, where the mention is appended, e.g. 3 for a
		// 3-character text.
		spcKey.startIndex = this.simpleCotent.Length;
		spcKey.length = simpleCont.Length;
		spcKey.fullContent = RichTextTools.AppendAtStr(pPlayerName, pUserId.ToString());

		this.specContents.Add(spcKey);

		this.simpleCotent += simpleCont;
	}
}

/// <summary>
/// 对图片的A通道赋值
/// </summary>
public class RichTextAlphaSupport : MonoBehaviour, IMeshModifier
{
    /// <summary>
    /// Mesh modifier for a Text on the same GameObject that sets every vertex's alpha to the Text
    /// color's alpha.
    /// </summary>
    private Text textComponent;
    private Color tmpColor;
    private UIVertex tmpVertex;
    public void Awake()
    {
        textComponent = GetComponent<Text>();
    }

    /// <summary>
    /// 3.0.6已过时
    /// </summary>
    public void ModifyMesh(Mesh s)
    { }

    /// <summary>
    /// 3.1.0 started
    /// </summary>
    public void ModifyMesh(VertexHelper verts)
    {
        // Without a Text found in Awake, the mesh is left unchanged.
        if (textComponent == null)
        {
            return;
        }

        int vertCount = verts.currentVertCount;

        for (int index = 0; index < vertCount; index++)
        {
            verts.PopulateUIVertex(ref tmpVertex, index);

            tmpColor = tmpVertex.color;
            // Only alpha is replaced. A vertex (1,0,0,1) with text alpha 0.5 becomes (1,0,0,0.5).
            tmpColor.a = textComponent.color.a;

            tmpVertex.color = tmpColor;
            verts.SetUIVertex(tmpVertex, index);
        }
    }
}
