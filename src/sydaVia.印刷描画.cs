/*
 * Prints one page of the map through a PrintPage handler. It turns the page margins into an inner
 * page rectangle, picks a ratio that fits the selected print area (or the view rectangle) onto it,
 * and multiplies the shared scale by that ratio for the length of the call. Then it builds pens,
 * brushes and fonts for each display and input layer, and sorts the layers into one list by their
 * order key. It queues the entries that pass the scale and time checks, and draws them in that
 * order. Overlays follow: link lines, thumbnails, the shape being entered and the range box. White
 * margin bands, a frame and page-one headers are painted last, and the original scale is put back.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace sydaVia
{
	public partial class sydaVia : Form
	{
		/// <summary>
		/// Draws directly on e.Graphics and never sets e.HasMorePages. Page count and order are
		/// therefore left to whatever drives the PrintDocument, while i_page only gates the
		/// headers.
		/// </summary>
		private void DrawMap(object sender, PrintPageEventArgs e)
		{
			Program.L common = Program.L.GetInstance();
			int idx = 0;
			int pos = 0;
			int alpha = 0;
			int drawWidth;
			int drawHeight;
			// Scale before fitting to the page. Every min/max scale check below compares against
			// this value, so layer and icon visibility on paper matches the screen, and it is
			// written back to i_scale at the end.
			int savedScale = common.i_scale;
			// workList is reused several times in turn: first the base-pattern ID list, then the
			// output of Sep_String while labels are laid out, and then the numbers from
			// Sep_Int_to_Array for link lines. The pattern filter finishes before drawing starts,
			// so the later reuse does not disturb it.
			ArrayList workList = new ArrayList();
			ArrayList imageList = new ArrayList();
			// Holds one QUEUE per shown layer, sorted by ATTR[9]. INT[1] is 1 for a display layer
			// and 2 for an input layer, INT[2] is that layer's index, and al collects the indexes
			// of the entries that will be drawn for it.
			ArrayList orderList = new ArrayList();
			Point thumbPoint = new Point(0, 0);
			Graphics graphics = e.Graphics;
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			// Margins are divided by 2.54 and rounded, so a left margin of 100 becomes 39.
			int marginLeft = (int)Math.Round(e.PageSettings.Margins.Left / 2.54);
			int marginTop = (int)Math.Round(e.PageSettings.Margins.Top / 2.54);
			int marginRight = (int)Math.Round(e.PageSettings.Margins.Right / 2.54);
			int marginBottom = (int)Math.Round(e.PageSettings.Margins.Bottom / 2.54);
			Rectangle pageBounds = e.PageBounds;
			// On custom paper with a custom width set, the page bounds are only ever widened up to
			// the visible clip bounds and never shrunk, so a clip of 1200 against a page width of
			// 1100 gives 1200.
			if (common.papersize.Kind == PaperKind.Custom && s_custom_width != 0)
			{
				RectangleF visibleClipBounds = e.Graphics.VisibleClipBounds;
				if (pageBounds.Width < (int)visibleClipBounds.Width)
				{
					pageBounds.Width = (int)visibleClipBounds.Width;
				}
				if (pageBounds.Height < (int)visibleClipBounds.Height)
				{
					pageBounds.Height = (int)visibleClipBounds.Height;
				}
			}
			// If any one of the four start margins is nonzero, all four replace the page-setup
			// margins, including any that are zero. Each is multiplied by 3.937 and rounded, so 10
			// becomes 39.
			if (common.start_margin_left != 0.0 || common.start_margin_top != 0.0 || common.start_margin_right != 0.0 || common.start_margin_bottom != 0.0)
			{
				marginLeft = (int)Math.Round((double)common.start_margin_left * 3.937);
				marginTop = (int)Math.Round((double)common.start_margin_top * 3.937);
				marginRight = (int)Math.Round((double)common.start_margin_right * 3.937);
				marginBottom = (int)Math.Round((double)common.start_margin_bottom * 3.937);
			}
			float ratio = 1f;
			// From here pageBounds is the inner rectangle inside the margins; Right and Bottom
			// used later are inner edges.
			pageBounds.X += marginLeft;
			pageBounds.Y += marginTop;
			pageBounds.Width -= marginLeft + marginRight;
			pageBounds.Height -= marginTop + marginBottom;
			// The ratio is the larger of width ratio and height ratio of the source rectangle
			// against the inner page, so the whole source fits on the page and a small source is
			// enlarged. Example: a 2000×1000 print area on a 1000×800 page gives 2.0 versus 1.25,
			// so the ratio is 2. A 500×400 area gives 0.5 either way. With this flag set and no
			// print area, the ratio stays 1 and rc is not consulted.
			if (common.b_印刷イメージ)
			{
				ratio = 1f;
				if (s_print_rect.Width != 0)
				{
					if (s_print_rect.Width > pageBounds.Width)
					{
						ratio = (float)s_print_rect.Width / (float)pageBounds.Width;
						if (s_print_rect.Height > pageBounds.Height && (float)s_print_rect.Width / (float)pageBounds.Width < (float)s_print_rect.Height / (float)pageBounds.Height)
						{
							ratio = (float)s_print_rect.Height / (float)pageBounds.Height;
						}
					}
					else if (s_print_rect.Height > pageBounds.Height)
					{
						ratio = (float)s_print_rect.Height / (float)pageBounds.Height;
					}
					else
					{
						ratio = (float)s_print_rect.Width / (float)pageBounds.Width;
						if (s_print_rect.Height < pageBounds.Height && ratio < (float)s_print_rect.Height / (float)pageBounds.Height)
						{
							ratio = (float)s_print_rect.Height / (float)pageBounds.Height;
						}
					}
				}
			}
			else if (s_print_rect.Width != 0)
			{
				if (s_print_rect.Width > pageBounds.Width)
				{
					ratio = (float)s_print_rect.Width / (float)pageBounds.Width;
					if (s_print_rect.Height > pageBounds.Height && (float)s_print_rect.Width / (float)pageBounds.Width < (float)s_print_rect.Height / (float)pageBounds.Height)
					{
						ratio = (float)s_print_rect.Height / (float)pageBounds.Height;
					}
				}
				else if (s_print_rect.Height > pageBounds.Height)
				{
					ratio = (float)s_print_rect.Height / (float)pageBounds.Height;
				}
				else
				{
					ratio = (float)s_print_rect.Width / (float)pageBounds.Width;
					if (s_print_rect.Height < pageBounds.Height && ratio < (float)s_print_rect.Height / (float)pageBounds.Height)
					{
						ratio = (float)s_print_rect.Height / (float)pageBounds.Height;
					}
				}
			}
			else if (common.rc.Width > pageBounds.Width)
			{
				ratio = (float)common.rc.Width / (float)pageBounds.Width;
				if (common.rc.Height > pageBounds.Height && (float)common.rc.Width / (float)pageBounds.Width < (float)common.rc.Height / (float)pageBounds.Height)
				{
					ratio = (float)common.rc.Height / (float)pageBounds.Height;
				}
			}
			else if (common.rc.Height > pageBounds.Height)
			{
				ratio = (float)common.rc.Height / (float)pageBounds.Height;
			}
			else
			{
				ratio = (float)common.rc.Width / (float)pageBounds.Width;
				if (common.rc.Height < pageBounds.Height && ratio < (float)common.rc.Height / (float)pageBounds.Height)
				{
					ratio = (float)common.rc.Height / (float)pageBounds.Height;
				}
			}
			// Scaling i_scale by the ratio lets the coordinate conversions below spread the source
			// area over the page. Example: 5000 with ratio 2 gives 10000; the cast truncates.
			common.i_scale = (int)((float)common.i_scale * ratio);
			// Inset by 2 pixels on every side; it is passed to limit_out as the bound for filled
			// areas.
			Rectangle clipRect = new Rectangle(pageBounds.X + 2, pageBounds.Y + 2, pageBounds.Width - 4, pageBounds.Height - 4);
			Font font = new Font("MS UI Gothic", 8f, FontStyle.Regular);
			Font bigFont = new Font("MS UI Gothic", 20f, FontStyle.Regular);
			Program.RECT_L rectL = new Program.RECT_L();
			Program.DATE date = new Program.DATE();
			Program.QUEUE sizeQueue = new Program.QUEUE();
			Program.INP_DATA timeData = new Program.INP_DATA();
			Pen penWhite = new Pen(Color.FromArgb(255, 255, 255, 255), 1f);
			Pen penRed = new Pen(Color.Red);
			Pen penRedLight = new Pen(Color.FromArgb(64, 255, 0, 0));
			Pen penBlack = new Pen(Color.Black);
			Pen penBlue = new Pen(Color.Blue);
			Pen penGray = new Pen(Color.DarkGray);
			Pen penOrchid = new Pen(Color.DarkOrchid);
			SolidBrush brushWhite = new SolidBrush(Color.White);
			SolidBrush brushRed = new SolidBrush(Color.Red);
			SolidBrush brushGray = new SolidBrush(Color.DarkGray);
			SolidBrush brushOrchid = new SolidBrush(Color.DarkOrchid);
			byte[] sjisBytes;
			try
			{
				// Rebuilds every display layer's drawing tools for this print. ATTR[1] is alpha,
				// ATTR[2..4] RGB and ATTR[5] pen width. Each "_h" variant uses half the alpha
				// (integer division), so 200 becomes 100, and is used for entries drawn at partial
				// alpha.
				foreach (Program.DISP_MANAGE manage in common.al_DISP_MANAGE)
				{
					// In black-print mode all pens turn black at the layer's alpha. Brushes keep
					// their color only when it is exactly white (255,255,255), so white areas stay
					// white instead of turning black.
					if (common.b_黒字指定)
					{
						manage.pen1 = new Pen(Color.FromArgb(manage.ATTR[1], 0, 0, 0), 1f);
						manage.pen1_h = new Pen(Color.FromArgb(manage.ATTR[1] / 2, 0, 0, 0), 1f);
						manage.pen = new Pen(Color.FromArgb(manage.ATTR[1], 0, 0, 0), manage.ATTR[5]);
						manage.pen_h = new Pen(Color.FromArgb(manage.ATTR[1] / 2, 0, 0, 0), manage.ATTR[5]);
						if (manage.ATTR[2] == 255 && manage.ATTR[3] == 255 && manage.ATTR[4] == 255)
						{
							manage.brush = new SolidBrush(Color.FromArgb(manage.ATTR[1], manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]));
						}
						else
						{
							manage.brush = new SolidBrush(Color.FromArgb(manage.ATTR[1], 0, 0, 0));
						}
						if (manage.ATTR[2] == 255 && manage.ATTR[3] == 255 && manage.ATTR[4] == 255)
						{
							manage.brush_h = new SolidBrush(Color.FromArgb(manage.ATTR[1] / 2, manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]));
						}
						else
						{
							manage.brush_h = new SolidBrush(Color.FromArgb(manage.ATTR[1] / 2, 0, 0, 0));
						}
					}
					else
					{
						manage.pen1 = new Pen(Color.FromArgb(manage.ATTR[1], manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]), 1f);
						manage.pen1_h = new Pen(Color.FromArgb(manage.ATTR[1] / 2, manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]), 1f);
						manage.pen = new Pen(Color.FromArgb(manage.ATTR[1], manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]), manage.ATTR[5]);
						manage.pen_h = new Pen(Color.FromArgb(manage.ATTR[1] / 2, manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]), manage.ATTR[5]);
						manage.brush = new SolidBrush(Color.FromArgb(manage.ATTR[1], manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]));
						manage.brush_h = new SolidBrush(Color.FromArgb(manage.ATTR[1] / 2, manage.ATTR[2], manage.ATTR[3], manage.ATTR[4]));
					}
					manage.Font = new Font(manage.FONT_NAME, manage.FONT_SIZE, manage.FONT_STYLE);
					// The font size comes from SET_FONT_SIZE and is clamped to at least 3 points.
					// The final font takes its face and style from the local 8-point font, not
					// from the layer's own FONT_NAME; the font built on the line before is
					// replaced.
					float fontSize = Program.SET_FONT_SIZE(manage.FONT_SIZE, manage.SIZE, manage.al_FONT);
					if (fontSize < 3f)
					{
						fontSize = 3f;
					}
					manage.Font = new Font(font.Name, fontSize, font.Style);
				}
				// Input layers get the same pen and brush rules as display layers. ATTR[8] then
				// selects a shared dash style, applied to all four pens.
				foreach (Program.INP_MANAGE inpManage in common.al_ID)
				{
					if (common.b_黒字指定)
					{
						inpManage.pen = new Pen(Color.FromArgb(inpManage.ATTR[1], 0, 0, 0), inpManage.ATTR[5]);
						inpManage.pen_h = new Pen(Color.FromArgb(inpManage.ATTR[1] / 2, 0, 0, 0), inpManage.ATTR[5]);
						inpManage.pen1 = new Pen(Color.FromArgb(inpManage.ATTR[1], 0, 0, 0), 1f);
						inpManage.pen1_h = new Pen(Color.FromArgb(inpManage.ATTR[1] / 2, 0, 0, 0), 1f);
						if (inpManage.ATTR[2] == 255 && inpManage.ATTR[3] == 255 && inpManage.ATTR[4] == 255)
						{
							inpManage.brush = new SolidBrush(Color.FromArgb(inpManage.ATTR[1], inpManage.ATTR[2], inpManage.ATTR[3], inpManage.ATTR[4]));
						}
						else
						{
							inpManage.brush = new SolidBrush(Color.FromArgb(inpManage.ATTR[1], 0, 0, 0));
						}
						if (inpManage.ATTR[2] == 255 && inpManage.ATTR[3] == 255 && inpManage.ATTR[4] == 255)
						{
							inpManage.brush_h = new SolidBrush(Color.FromArgb(inpManage.ATTR[1] / 2, inpManage.ATTR[2], inpManage.ATTR[3], inpManage.ATTR[4]));
						}
						else
						{
							inpManage.brush_h = new SolidBrush(Color.FromArgb(inpManage.ATTR[1] / 2, 0, 0, 0));
						}
					}
					else
					{
						inpManage.pen = new Pen(Color.FromArgb(inpManage.ATTR[1], inpManage.ATTR[2], inpManage.ATTR[3], inpManage.ATTR[4]), inpManage.ATTR[5]);
						inpManage.pen_h = new Pen(Color.FromArgb(inpManage.ATTR[1] / 2, inpManage.ATTR[2], inpManage.ATTR[3], inpManage.ATTR[4]), inpManage.ATTR[5]);
						inpManage.pen1 = new Pen(Color.FromArgb(inpManage.ATTR[1], inpManage.ATTR[2], inpManage.ATTR[3], inpManage.ATTR[4]), 1f);
						inpManage.pen1_h = new Pen(Color.FromArgb(inpManage.ATTR[1] / 2, inpManage.ATTR[2], inpManage.ATTR[3], inpManage.ATTR[4]), 1f);
						inpManage.brush = new SolidBrush(Color.FromArgb(inpManage.ATTR[1], inpManage.ATTR[2], inpManage.ATTR[3], inpManage.ATTR[4]));
						inpManage.brush_h = new SolidBrush(Color.FromArgb(inpManage.ATTR[1] / 2, inpManage.ATTR[2], inpManage.ATTR[3], inpManage.ATTR[4]));
					}
					// Values 1 to 5 map to Solid, Dot, Dash, DashDot and DashDotDot. Any other
					// value leaves the pens at their default style.
					switch (inpManage.ATTR[8])
					{
						case 1:
							inpManage.pen.DashStyle = (inpManage.pen_h.DashStyle = (inpManage.pen1.DashStyle = (inpManage.pen1_h.DashStyle = DashStyle.Solid)));
							break;
						case 2:
							inpManage.pen.DashStyle = (inpManage.pen_h.DashStyle = (inpManage.pen1.DashStyle = (inpManage.pen1_h.DashStyle = DashStyle.Dot)));
							break;
						case 3:
							inpManage.pen.DashStyle = (inpManage.pen_h.DashStyle = (inpManage.pen1.DashStyle = (inpManage.pen1_h.DashStyle = DashStyle.Dash)));
							break;
						case 4:
							inpManage.pen.DashStyle = (inpManage.pen_h.DashStyle = (inpManage.pen1.DashStyle = (inpManage.pen1_h.DashStyle = DashStyle.DashDot)));
							break;
						case 5:
							inpManage.pen.DashStyle = (inpManage.pen_h.DashStyle = (inpManage.pen1.DashStyle = (inpManage.pen1_h.DashStyle = DashStyle.DashDotDot)));
							break;
					}
					inpManage.Font = new Font(inpManage.FONT_NAME, inpManage.FONT_SIZE, inpManage.FONT_STYLE);
					float fontSize = Program.SET_FONT_SIZE(inpManage.FONT_SIZE, inpManage.SIZE, inpManage.al_FONT);
					if (fontSize < 3f)
					{
						fontSize = 3f;
					}
					// Unlike display layers, input layers keep their own face and style, with only
					// the size replaced and clamped to at least 3.
					inpManage.Font = new Font(inpManage.FONT_NAME, fontSize, inpManage.FONT_STYLE);
				}
				// The print center starts as the display center. With a selected print area, the
				// area's pixel corners are converted back to ido/keido using the screen's current
				// fx, fy, fpx and fpy, and the center moves to their midpoint. This must run
				// before those four values are overwritten below.
				common.print_center.ido = common.disp_center.ido;
				common.print_center.keido = common.disp_center.keido;
				if (s_print_rect.Width != 0)
				{
					rectL.HIDARISITA_IDO = common.print_center.ido - (long)((0f - common.fy + (float)s_print_rect.Bottom) / common.fpy);
					rectL.HIDARISITA_KEIDO = common.print_center.keido - (long)((common.fx - (float)s_print_rect.Left) / common.fpx);
					rectL.MIGIUE_IDO = common.print_center.ido - (long)((0f - common.fy + (float)s_print_rect.Top) / common.fpy);
					rectL.MIGIUE_KEIDO = common.print_center.keido - (long)((common.fx - (float)s_print_rect.Right) / common.fpx);
					common.print_center.ido = rectL.HIDARISITA_IDO + (rectL.MIGIUE_IDO - rectL.HIDARISITA_IDO) / 2;
					common.print_center.keido = rectL.HIDARISITA_KEIDO + (rectL.MIGIUE_KEIDO - rectL.HIDARISITA_KEIDO) / 2;
				}
				// The values are recomputed for the page. fx and fy are half of the full page size
				// (margins added back), and fpy is BASE_DOT divided by the scaled i_scale, so a
				// doubled scale halves fpy. fpx is fpy times d_cut.
				common.fx = (float)(pageBounds.Width + marginLeft + marginRight) / 2f;
				common.fy = (float)(pageBounds.Height + marginTop + marginBottom) / 2f;
				common.fpy = (float)common.BASE_DOT / (float)common.i_scale;
				common.fpx = common.fpy * (float)common.d_cut;
				imageList.Clear();
				orderList.Clear();
				thumbPoint = new Point(marginLeft + 1, marginTop + 1);
				// Adds each shown display layer to orderList by insertion. The new item goes
				// before the first entry with a strictly greater key, or is appended after the
				// last one, so equal keys keep arrival order. Example: keys [1,3] plus a new 3
				// gives [1,3,3]; a new 2 then gives [1,2,3,3].
				if (!common.b_都市別データ非表示)
				{
					for (idx = 0; idx < common.al_DISP_MANAGE.Count; idx++)
					{
						Program.DISP_MANAGE dispManage = (Program.DISP_MANAGE)common.al_DISP_MANAGE[idx];
						// A layer is skipped unless all IDs are shown or CheckDispID accepts its
						// attributes and ID.
						if (!(common.b_全ID表示 || CheckDispID(dispManage.ATTR, dispManage.ID)))
						{
							continue;
						}
						Program.QUEUE newQueue = new Program.QUEUE();
						newQueue.INT[0] = dispManage.ATTR[9];
						newQueue.INT[1] = 1;
						newQueue.INT[2] = idx;
						newQueue.STR[0] = dispManage.ID;
						if (orderList.Count == 0)
						{
							orderList.Add(newQueue);
							continue;
						}
						for (pos = 0; pos < orderList.Count; pos++)
						{
							Program.QUEUE queue = (Program.QUEUE)orderList[pos];
							if (queue.INT[0] > newQueue.INT[0])
							{
								orderList.Insert(pos, newQueue);
								break;
							}
							if (pos == orderList.Count - 1)
							{
								orderList.Add(newQueue);
								break;
							}
						}
					}
				}
				if (!common.b_入力データ非表示)
				{
					string st_PATTERN = "";
					workList.Clear();
					// If a base pattern is named, its PATTERN string is looked up by NAME and
					// split into IDs. A missing name or empty pattern leaves workList empty, which
					// means no pattern filter.
					if (common.st_BASE_PATTERN != "")
					{
						for (idx = 0; idx < common.al_PATTERN.Count; idx++)
						{
							Program.DISP_PATTERN dispPattern = (Program.DISP_PATTERN)common.al_PATTERN[idx];
							if (common.st_BASE_PATTERN == dispPattern.NAME)
							{
								st_PATTERN = dispPattern.PATTERN;
								break;
							}
						}
						if (st_PATTERN != "")
						{
							Program.Sep_String_to_Array(st_PATTERN, workList);
						}
					}
					for (idx = 0; idx < common.al_ID.Count; idx++)
					{
						Program.INP_MANAGE inpManage = (Program.INP_MANAGE)common.al_ID[idx];
						// With a pattern list, an input layer is kept only if its ID appears in
						// it; pos is borrowed here as a found flag.
						if (workList.Count > 0)
						{
							pos = 0;
							foreach (string patternId in workList)
							{
								if (patternId == inpManage.ID)
								{
									pos = 1;
									break;
								}
							}
							if (pos == 0)
							{
								continue;
							}
						}
						// A layer passing the pattern filter is still dropped unless CheckInpID
						// accepts it, all IDs are shown, or ATTR[10] is nonzero.
						if (!(CheckInpID(inpManage) || common.b_全ID表示 || inpManage.ATTR[10] != 0))
						{
							continue;
						}
						Program.QUEUE newQueue = new Program.QUEUE();
						newQueue.INT[0] = inpManage.ATTR[9];
						newQueue.INT[1] = 2;
						newQueue.INT[2] = idx;
						if (orderList.Count == 0)
						{
							orderList.Add(newQueue);
							continue;
						}
						for (pos = 0; pos < orderList.Count; pos++)
						{
							Program.QUEUE queue = (Program.QUEUE)orderList[pos];
							if (queue.INT[0] > newQueue.INT[0])
							{
								orderList.Insert(pos, newQueue);
								break;
							}
							if (pos == orderList.Count - 1)
							{
								orderList.Add(newQueue);
								break;
							}
						}
					}
				}
				// Records each layer's position in the finished orderList, or -1 when it is absent
				// or its group is hidden. This has to wait until every insertion is done, because
				// an insert shifts the positions of later items.
				for (idx = 0; idx < common.al_DISP_MANAGE.Count; idx++)
				{
					Program.DISP_MANAGE dispManage = (Program.DISP_MANAGE)common.al_DISP_MANAGE[idx];
					dispManage.i_表示順位置 = -1;
					if (common.b_都市別データ非表示)
					{
						continue;
					}
					for (pos = 0; pos < orderList.Count; pos++)
					{
						Program.QUEUE queue = (Program.QUEUE)orderList[pos];
						if (queue.INT[1] == 1 && queue.INT[2] == idx)
						{
							dispManage.i_表示順位置 = pos;
							break;
						}
					}
				}
				for (idx = 0; idx < common.al_ID.Count; idx++)
				{
					Program.INP_MANAGE inpManage = (Program.INP_MANAGE)common.al_ID[idx];
					inpManage.i_表示順位置 = -1;
					if (common.b_入力データ非表示)
					{
						continue;
					}
					for (pos = 0; pos < orderList.Count; pos++)
					{
						Program.QUEUE queue = (Program.QUEUE)orderList[pos];
						if (queue.INT[1] == 2 && queue.INT[2] == idx)
						{
							inpManage.i_表示順位置 = pos;
							break;
						}
					}
				}
				// Queues display entries. Entries with manage_pos -1 are skipped, and kiten is
				// reprojected for every other entry before any filtering.
				for (idx = 0; idx < common.al_DISP.Count; idx++)
				{
					Program.DISP_DATA dispData = (Program.DISP_DATA)common.al_DISP[idx];
					if (dispData.manage_pos == -1)
					{
						continue;
					}
					Program.CALC_座標変換(ref dispData.kiten, dispData.KEIDO.BYO10000, dispData.IDO.BYO10000);
					// The class code picks the display layer by a fixed index into al_DISP_MANAGE:
					// CM 0, DD 1, DK 2, GK 3, JK 4, KK 5, KO 6, SK 7, TK 8, TO 9, X1–X4 10–13, Y1
					// 14, Y2 15.
					switch (dispData.data_class)
					{
						case "CM":
							pos = 0;
							break;
						case "DD":
							pos = 1;
							break;
						case "DK":
							pos = 2;
							break;
						case "GK":
							pos = 3;
							break;
						case "JK":
							pos = 4;
							break;
						case "KK":
							pos = 5;
							break;
						case "KO":
							pos = 6;
							break;
						case "SK":
							pos = 7;
							break;
						case "TK":
							pos = 8;
							break;
						case "TO":
							pos = 9;
							break;
						case "X1":
							pos = 10;
							break;
						case "X2":
							pos = 11;
							break;
						case "X3":
							pos = 12;
							break;
						case "X4":
							pos = 13;
							break;
						case "Y1":
							pos = 14;
							break;
						case "Y2":
							pos = 15;
							break;
					}
					Program.DISP_MANAGE dispManage = (Program.DISP_MANAGE)common.al_DISP_MANAGE[pos];
					if (dispManage.i_表示順位置 == -1)
					{
						continue;
					}
					Program.QUEUE queue = (Program.QUEUE)orderList[dispManage.i_表示順位置];
					// Entries are dropped when CheckDispID rejects the class, or when the pre-fit
					// scale is below ATTR[6] or above ATTR[7]; a zero limit is unbounded.
					if (!CheckDispID(dispManage.ATTR, dispData.data_class) || (dispManage.ATTR[6] != 0 && savedScale < dispManage.ATTR[6]) || (dispManage.ATTR[7] != 0 && savedScale > dispManage.ATTR[7]))
					{
						continue;
					}
					alpha = 0;
					timeData.T1.BYO = dispData.T1.BYO;
					timeData.T2.BYO = dispData.T2.BYO;
					timeData.T3.BYO = dispData.T3.BYO;
					timeData.T4.BYO = dispData.T4.BYO;
					// The alpha comes from time_judge. Unless s_time is 5 with s_contain off, the
					// mode is s_time against T_CENTER. Otherwise it depends on the range ends:
					// both ends zero uses mode 2 against T_CENTER, only begin zero uses mode 3
					// against end, only end zero uses mode 4 against begin, and both set takes the
					// largest of mode 1 at begin, mode 1 at end and mode 5 at begin. Zero hides
					// the entry, 255 draws it with full tools, and any other value uses the "_h"
					// tools.
					alpha = ((s_time != 5 || s_contain) ? time_judge(timeData, s_time, common.T_CENTER.BYO) : ((s_begin.BYO == 0L && s_end.BYO == 0L) ? time_judge(timeData, 2, common.T_CENTER.BYO) : ((s_begin.BYO == 0L) ? time_judge(timeData, 3, s_end.BYO) : ((s_end.BYO == 0L) ? time_judge(timeData, 4, s_begin.BYO) : Math.Max(Math.Max(time_judge(timeData, 1, s_begin.BYO), time_judge(timeData, 1, s_end.BYO)), time_judge(timeData, 5, s_begin.BYO))))));
					dispData.alpha = alpha;
					if (dispData.alpha == 0)
					{
						continue;
					}
					// Text classes are queued only if they have a name, and other classes only if
					// they have points, so the drawing loop can index al_name[0] and project
					// al_pos without checks.
					if (Program.IS_TEXT(dispData.data_class))
					{
						if (dispData.al_name.Count != 0)
						{
							queue.al.Add(idx);
						}
					}
					else if (dispData.al_pos.Count != 0)
					{
						queue.al.Add(idx);
					}
				}
				// Input entries follow the same path, with their layer found through
				// SET_INP_MANAGE_POS. The minimum scale is exclusive and the maximum inclusive, so
				// savedScale equal to ATTR[7] still draws.
				for (idx = 0; idx < common.al_DATA.Count; idx++)
				{
					Program.INP_DATA inpData = (Program.INP_DATA)common.al_DATA[idx];
					if (inpData.manage_pos == -1 || (pos = Program.SET_INP_MANAGE_POS(inpData.data_class)) == -1)
					{
						continue;
					}
					Program.INP_MANAGE inpManage = (Program.INP_MANAGE)common.al_ID[pos];
					if (inpManage.i_表示順位置 == -1)
					{
						continue;
					}
					Program.QUEUE queue = (Program.QUEUE)orderList[inpManage.i_表示順位置];
					if (inpManage.ATTR[6] != 0 && savedScale < inpManage.ATTR[6])
					{
						continue;
					}
					if (inpManage.ATTR[7] == 0 || savedScale <= inpManage.ATTR[7])
					{
						alpha = 0;
						alpha = ((s_time != 5 || s_contain) ? time_judge(inpData, s_time, common.T_CENTER.BYO) : ((s_begin.BYO == 0L && s_end.BYO == 0L) ? time_judge(inpData, 2, common.T_CENTER.BYO) : ((s_begin.BYO == 0L) ? time_judge(inpData, 3, s_end.BYO) : ((s_end.BYO == 0L) ? time_judge(inpData, 4, s_begin.BYO) : Math.Max(Math.Max(time_judge(inpData, 1, s_begin.BYO), time_judge(inpData, 1, s_end.BYO)), time_judge(inpData, 5, s_begin.BYO))))));
						inpData.alpha = alpha;
						if (inpData.alpha != 0)
						{
							queue.al.Add(idx);
						}
					}
				}
				// Layers are drawn in ascending key order, so later layers paint over earlier
				// ones.
				foreach (Program.QUEUE orderItem in orderList)
				{
					if (orderItem.al.Count == 0)
					{
						continue;
					}
					if (orderItem.INT[1] == 1)
					{
						foreach (int dispIndex in orderItem.al)
						{
							Program.DISP_DATA dispData = (Program.DISP_DATA)common.al_DISP[dispIndex];
							if (Program.IS_TEXT(dispData.data_class))
							{
								// Only CM, KO, Y1 and Y2 are expected here, so only their layer
								// indexes are listed. Only the first name is drawn, with its
								// top-left at the projected point.
								switch (dispData.data_class)
								{
									case "CM":
										pos = 0;
										break;
									case "KO":
										pos = 6;
										break;
									case "Y1":
										pos = 14;
										break;
									case "Y2":
										pos = 15;
										break;
								}
								Program.DISP_MANAGE textManage = (Program.DISP_MANAGE)common.al_DISP_MANAGE[pos];
								float textX = 0f;
								float textY = 0f;
								Program.CALC_座標変換P(ref textX, ref textY, dispData.KEIDO.BYO10000, dispData.IDO.BYO10000);
								Program.TEXT nameText = (Program.TEXT)dispData.al_name[0];
								if (dispData.alpha == 255)
								{
									graphics.DrawString(nameText.VALUE, textManage.Font, textManage.brush, textX, textY);
								}
								else
								{
									graphics.DrawString(nameText.VALUE, textManage.Font, textManage.brush_h, textX, textY);
								}
								continue;
							}
							switch (dispData.data_class)
							{
								case "DD":
									pos = 1;
									break;
								case "DK":
									pos = 2;
									break;
								case "GK":
									pos = 3;
									break;
								case "JK":
									pos = 4;
									break;
								case "KK":
									pos = 5;
									break;
								case "SK":
									pos = 7;
									break;
								case "TK":
									pos = 8;
									break;
								case "TO":
									pos = 9;
									break;
								case "X1":
									pos = 10;
									break;
								case "X2":
									pos = 11;
									break;
								case "X3":
									pos = 12;
									break;
								case "X4":
									pos = 13;
									break;
							}
							Program.DISP_MANAGE lineManage = (Program.DISP_MANAGE)common.al_DISP_MANAGE[pos];
							// Each point is projected to page pixels, then thinned by THINS_OUT. A
							// result of one point is drawn as a 1×1 square, and only when both
							// coordinates are non-negative.
							Point[] points = new Point[dispData.pos_cnt];
							for (int i = 0; i < dispData.pos_cnt; i++)
							{
								Program.CALC_座標変換P(ref points[i], (Program.ITI)dispData.al_pos[i]);
							}
							Point[] thinned = Program.THINS_OUT(points);
							if (thinned.Length == 1)
							{
								if (thinned[0].X >= 0 && thinned[0].Y >= 0)
								{
									if (dispData.alpha == 255)
									{
										graphics.DrawRectangle(lineManage.pen1, thinned[0].X, thinned[0].Y, 1, 1);
									}
									else
									{
										graphics.DrawRectangle(lineManage.pen1_h, thinned[0].X, thinned[0].Y, 1, 1);
									}
								}
								points = null;
								thinned = null;
								continue;
							}
							switch (dispData.data_class)
							{
								case "DD":
								case "DK":
								case "GK":
								case "JK":
								case "KK":
								case "SK":
								case "TO":
								case "X1":
								case "X2":
								case "X3":
								case "X4":
									if (dispData.alpha == 255)
									{
										graphics.DrawLines(lineManage.pen, thinned);
									}
									else
									{
										graphics.DrawLines(lineManage.pen_h, thinned);
									}
									break;
								case "TK":
									if (lineManage.ATTR[5] >= 3)
									{
										if (dispData.alpha == 255)
										{
											graphics.DrawLines(lineManage.pen, thinned);
											penWhite.Width = (lineManage.pen.Width = (float)lineManage.ATTR[5] - 2f);
											graphics.DrawLines(penWhite, thinned);
											lineManage.pen.DashStyle = DashStyle.Dash;
											float[] dashPattern = new float[2]
											{
												10f,
												10f
											};
											lineManage.pen.DashPattern = dashPattern;
											graphics.DrawLines(lineManage.pen, thinned);
											lineManage.pen.DashStyle = DashStyle.Solid;
											lineManage.pen.Width = lineManage.ATTR[5];
											penWhite.Width = 1f;
										}
										else
										{
											graphics.DrawLines(lineManage.pen_h, thinned);
											penWhite.Width = (lineManage.pen_h.Width = (float)lineManage.ATTR[5] - 2f);
											graphics.DrawLines(penWhite, thinned);
											lineManage.pen_h.DashStyle = DashStyle.Dash;
											float[] dashPattern = new float[2]
											{
												10f,
												10f
											};
											lineManage.pen_h.DashPattern = dashPattern;
											graphics.DrawLines(lineManage.pen_h, thinned);
											lineManage.pen_h.DashStyle = DashStyle.Solid;
											lineManage.pen_h.Width = lineManage.ATTR[5];
											penWhite.Width = 1f;
										}
									}
									else if (dispData.alpha == 255)
									{
										graphics.DrawLines(lineManage.pen, thinned);
									}
									else
									{
										graphics.DrawLines(lineManage.pen_h, thinned);
									}
									break;
							}
							points = null;
							thinned = null;
						}
						continue;
					}
					foreach (int dataIndex in orderItem.al)
					{
						Program.INP_DATA inpData = (Program.INP_DATA)common.al_DATA[dataIndex];
						// The layer comes from the order item, since every index in its list
						// belongs to that layer; layers with ATTR[0] equal to 0 draw nothing at
						// all.
						Program.INP_MANAGE inpManage = (Program.INP_MANAGE)common.al_ID[orderItem.INT[2]];
						if (inpManage.ATTR[0] == 0)
						{
							continue;
						}
						SolidBrush textBrush = new SolidBrush(Color.Black);
						Pen linePen;
						// Fresh line and dot pens are built from the layer's full or half brush so
						// that the shared layer pens stay untouched. Entries that have a change
						// form open switch to gray text and a gray line pen; the dot pen keeps the
						// layer color.
						Pen dotPen = (linePen = penBlack);
						// From here on, font holds the icon and label size for this entry, and
						// later code that uses font sees the last value set here.
						font = Program.Set_フォントアイコンサイズ(inpData);
						if (inpData.alpha == 255)
						{
							linePen = new Pen(inpManage.brush, inpManage.pen.Width);
							dotPen = new Pen(inpManage.brush, 1f);
						}
						else
						{
							linePen = new Pen(inpManage.brush_h, inpManage.pen.Width);
							dotPen = new Pen(inpManage.brush_h, 1f);
						}
						linePen.DashStyle = (dotPen.DashStyle = inpManage.pen.DashStyle);
						if (inpData.form_データ変更 != null)
						{
							textBrush = brushGray;
							linePen.DashStyle = inpManage.pen.DashStyle;
							linePen = penGray;
						}
						float posX = 0f;
						float posY = 0f;
						Program.CALC_座標変換P(ref posX, ref posY, inpData.KEIDO.BYO10000, inpData.IDO.BYO10000);
						// The rounded point is stored in kiten. Link lines, thumbnail leaders and
						// the radius rings below all start from it.
						inpData.kiten.X = (int)Math.Round(posX);
						inpData.kiten.Y = (int)Math.Round(posY);
						// An icon is drawn when bit 4 of flag is set and w_attr does not start
						// with "C". The scan of al_ICON skips lower numbers and stops at the first
						// higher one, so it relies on al_ICON being in ascending no order.
						if ((inpData.flag & 4) == 4 && inpData.w_attr.Substring(0, 1) != "C")
						{
							int iconSize = 0;
							if (inpData.icon.image != null)
							{
								foreach (Program.ICON icon in common.al_ICON)
								{
									if (icon.no < inpData.icon.no)
									{
										continue;
									}
									if (icon.no > inpData.icon.no)
									{
										break;
									}
									if (icon.min_scale != 0 && savedScale < icon.min_scale)
									{
										iconSize = -1;
										break;
									}
									if (icon.max_scale != 0 && savedScale > icon.max_scale)
									{
										iconSize = -1;
										break;
									}
									// The size starts at the font size; the icon entry's disp_size
									// overrides it, and the item's own disp_size overrides both.
									// Scale limits from either entry set -1 to hide the icon. The
									// longer image side gets the size, e.g. a 200×100 image at 16
									// gives 16×8 by integer division, centered on the point.
									iconSize = (int)font.Size;
									if (icon.disp_size != 0)
									{
										iconSize = icon.disp_size;
									}
									if (inpData.icon.disp_size != 0)
									{
										iconSize = inpData.icon.disp_size;
									}
									if (inpData.icon.min_scale != 0 && savedScale < inpData.icon.min_scale)
									{
										iconSize = -1;
										break;
									}
									if (inpData.icon.max_scale != 0 && savedScale > inpData.icon.max_scale)
									{
										iconSize = -1;
										break;
									}
									if (inpData.icon.image.Height > inpData.icon.image.Width)
									{
										drawHeight = iconSize;
										drawWidth = drawHeight * inpData.icon.image.Width / inpData.icon.image.Height;
									}
									else
									{
										drawWidth = iconSize;
										drawHeight = drawWidth * inpData.icon.image.Height / inpData.icon.image.Width;
									}
									graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
									graphics.DrawImage(inpData.icon.image, posX - drawWidth / 2, posY - drawHeight / 2, (float)drawWidth, (float)drawHeight);
									inpData.kiten_rect = new Rectangle((int)(posX - drawWidth / 2), (int)(posY - drawHeight / 2), drawWidth, drawHeight);
									break;
								}
							}
							// A size still 0 means no icon entry matched or there was no image, so
							// a red "？" centered on the point marks the missing icon. A -1 from a
							// scale limit draws nothing.
							if (iconSize == 0)
							{
								float markSize = bigFont.GetHeight(e.Graphics);
								graphics.DrawString("？", bigFont, brushRed, posX - markSize / 2f, posY - markSize / 2f);
							}
						}
						if (inpData.w_attr == "B1")
						{
							if (inpData.file_name == "")
							{
								// The bitwise OR equals 251 only when flag has no bits outside
								// 251; with the usual low byte, that means bit 4 is clear. So the
								// "？" is shown only when the icon path above was not taken.
								if ((inpData.flag | 251) == 251)
								{
									float markSize = bigFont.GetHeight(e.Graphics);
									graphics.DrawString("？", bigFont, brushRed, posX - markSize / 2f, posY - markSize / 2f);
								}
							}
							else if (!Program.IS_画像拡張子(Path.GetExtension(inpData.file_name).TrimStart('.')))
							{
								// For a file that is not an image, an extension icon is drawn at
								// font size with its bottom edge on the point.
								Bitmap extensionImage = Program.SET_Extension_to_Image(inpData.file_name);
								if (extensionImage.Height > extensionImage.Width)
								{
									drawHeight = (int)font.Size;
									drawWidth = drawHeight * extensionImage.Width / extensionImage.Height;
								}
								else
								{
									drawWidth = (int)font.Size;
									drawHeight = drawWidth * extensionImage.Height / extensionImage.Width;
								}
								graphics.DrawImage(extensionImage, posX - drawWidth / 2, posY - drawHeight, (float)drawWidth, (float)drawHeight);
								inpData.kiten_rect = new Rectangle((int)(posX - drawWidth / 2), (int)(posY - drawHeight / 2), drawWidth, drawHeight);
							}
							else if (common.i_image == 1 || common.i_image == 2)
							{
								Bitmap photo = new Bitmap(Image.FromFile(inpData.file_name));
								if (photo.Height > photo.Width)
								{
									drawHeight = (int)font.Size;
									drawWidth = drawHeight * photo.Width / photo.Height;
								}
								else
								{
									drawWidth = (int)font.Size;
									drawHeight = drawWidth * photo.Height / photo.Width;
								}
								graphics.DrawImage(photo, posX - drawWidth / 2, posY - drawHeight / 2, (float)drawWidth, (float)drawHeight);
								inpData.kiten_rect = new Rectangle((int)(posX - drawWidth / 2), (int)(posY - drawHeight / 2), drawWidth, drawHeight);
							}
							else if (common.i_image == 3)
							{
								graphics.FillEllipse(brushOrchid, inpData.kiten.X - 2, inpData.kiten.Y - 2, 4, 4);
								Program.IMAGE thumbImage = new Program.IMAGE();
								thumbImage.pos = dataIndex;
								thumbImage.image = new Bitmap(Image.FromFile(inpData.file_name));
								int thumbHeight = common.i_image_thumbnail_size * thumbImage.image.Height / thumbImage.image.Width;
								thumbImage.myThumbnail = thumbImage.image.GetThumbnailImage(common.i_image_thumbnail_size, thumbHeight, null, IntPtr.Zero);
								if (thumbPoint.Y + thumbHeight + 2 > pageBounds.Bottom - marginBottom - 100 && imageList.Count != 0)
								{
									thumbPoint.X += common.i_image_thumbnail_size;
									thumbPoint.Y = marginTop;
								}
								thumbImage.iti = new Point(thumbPoint.X + 1, thumbPoint.Y + 1);
								thumbImage.size.X = common.i_image_thumbnail_size;
								thumbImage.size.Y = thumbHeight;
								thumbImage.file_name = inpData.file_name;
								thumbPoint.Y += thumbHeight;
								imageList.Add(thumbImage);
							}
						}
						if (inpData.w_attr != "B1" && inpData.w_attr.Substring(0, 1) != "C")
						{
							// With a custom label style (det.alpha not -1), the label is drawn
							// only inside its own scale limits. Black-print mode turns any color
							// other than white into black at the label's alpha.
							if (inpData.det.alpha != -1)
							{
								if ((inpData.det.min_scale == 0 || savedScale >= inpData.det.min_scale) && (inpData.det.max_scale == 0 || savedScale <= inpData.det.max_scale))
								{
									if (common.b_黒字指定 && (inpData.det.red != 255 || inpData.det.green != 255 || inpData.det.blue != 255))
									{
										textBrush = new SolidBrush(Color.FromArgb((int)inpData.det.alpha, 0, 0, 0));
									}
									else
									{
										textBrush = new SolidBrush(Color.FromArgb((int)inpData.det.alpha, (int)inpData.det.red, (int)inpData.det.green, (int)inpData.det.blue));
									}
									// The size of "Ｍ" sets the line step: its width for vertical
									// text and its height for horizontal text. Each name advances
									// the pen by that step times the number of entries Sep_String
									// leaves in workList. An empty name is split as "Ｍ" instead of
									// "".
									Program.Calc_Size(graphics, "Ｍ", font, ref sizeQueue.TEXT, ref sizeQueue.REAL, ref sizeQueue.INT[0]);
									if (inpData.det.RotateTransform == 0)
									{
										if (inpData.det.DirectionVertical == 1)
										{
											StringFormat verticalFormat = new StringFormat();
											verticalFormat.FormatFlags = StringFormatFlags.DirectionVertical;
											posX -= sizeQueue.REAL.Width / 2f;
											foreach (Program.TEXT nameText in inpData.al_name)
											{
												string labelText = nameText.VALUE;
												if (labelText == "")
												{
													labelText = "Ｍ";
												}
												Program.Sep_String(labelText, workList);
												if (inpData.form_データ変更 == null)
												{
													graphics.DrawString(nameText.VALUE, font, textBrush, posX, posY, verticalFormat);
												}
												else
												{
													graphics.DrawString(nameText.VALUE, font, brushGray, posX, posY, verticalFormat);
												}
												posX += sizeQueue.REAL.Width * (float)workList.Count;
											}
										}
										else
										{
											posY -= sizeQueue.REAL.Height / 2f;
											foreach (Program.TEXT nameText in inpData.al_name)
											{
												string labelText = nameText.VALUE;
												if (labelText == "")
												{
													labelText = "Ｍ";
												}
												Program.Sep_String(labelText, workList);
												if (inpData.form_データ変更 == null)
												{
													graphics.DrawString(nameText.VALUE, font, textBrush, posX, posY);
												}
												else
												{
													graphics.DrawString(nameText.VALUE, font, brushGray, posX, posY);
												}
												posY += sizeQueue.REAL.Height * (float)workList.Count;
											}
										}
									}
									else
									{
										// Rotated labels are drawn at offsets in a frame
										// translated to the point and rotated by RotateTransform
										// degrees. ResetTransform then returns to identity, which
										// later drawing depends on.
										graphics.TranslateTransform(posX, posY);
										float offsetX = 0f;
										float offsetY = 0f;
										graphics.RotateTransform(inpData.det.RotateTransform);
										if (inpData.det.DirectionVertical == 1)
										{
											StringFormat verticalFormat = new StringFormat();
											verticalFormat.FormatFlags = StringFormatFlags.DirectionVertical;
											offsetX -= sizeQueue.REAL.Width / 2f;
											foreach (Program.TEXT nameText in inpData.al_name)
											{
												string labelText = nameText.VALUE;
												if (labelText == "")
												{
													labelText = "Ｍ";
												}
												Program.Sep_String(labelText, workList);
												if (inpData.form_データ変更 == null)
												{
													graphics.DrawString(nameText.VALUE, font, textBrush, offsetX, offsetY, verticalFormat);
												}
												else
												{
													graphics.DrawString(nameText.VALUE, font, brushGray, offsetX, offsetY, verticalFormat);
												}
												offsetX += sizeQueue.REAL.Width * (float)workList.Count;
											}
										}
										else
										{
											offsetY -= sizeQueue.REAL.Height / 2f;
											foreach (Program.TEXT nameText in inpData.al_name)
											{
												string labelText = nameText.VALUE;
												if (labelText == "")
												{
													labelText = "Ｍ";
												}
												Program.Sep_String(labelText, workList);
												if (inpData.form_データ変更 == null)
												{
													graphics.DrawString(nameText.VALUE, font, textBrush, offsetX, offsetY);
												}
												else
												{
													graphics.DrawString(nameText.VALUE, font, brushGray, offsetX, offsetY);
												}
												offsetY += sizeQueue.REAL.Height * (float)workList.Count;
											}
										}
										graphics.ResetTransform();
									}
								}
							}
							else
							{
								// Without a custom style, the label uses the layer's font and full
								// or half brush, starting half a line above the point.
								Program.Calc_Size(graphics, "Ｍ", font, ref sizeQueue.TEXT, ref sizeQueue.REAL, ref sizeQueue.INT[0]);
								posY -= sizeQueue.REAL.Height / 2f;
								foreach (Program.TEXT nameText in inpData.al_name)
								{
									Program.Sep_String(nameText.VALUE, workList);
									if (inpData.alpha == 255)
									{
										graphics.DrawString(nameText.VALUE, inpManage.Font, inpManage.brush, posX, posY);
									}
									else
									{
										graphics.DrawString(nameText.VALUE, inpManage.Font, inpManage.brush_h, posX, posY);
									}
									posY += sizeQueue.REAL.Height * (float)workList.Count;
								}
							}
						}
						// In the 助け合い mode, target and supporter entries get extra drawing from
						// Print_助け合い. Their 半径 is set to half the diagonal of kiten_rect, e.g. a
						// 20×10 rect gives the square root of 125, truncated to 11. The link lines
						// further down trim their ends with this radius.
						if (inpData.data_class == common.st_対象者ID && common.st_業務 == "助け合い")
						{
							Print_助け合い(graphics, inpData);
							inpData.半径 = (int)Math.Sqrt(Math.Pow(inpData.kiten_rect.Width / 2, 2.0) + Math.Pow(inpData.kiten_rect.Height / 2, 2.0));
							if (common.b_対象者)
							{
								graphics.DrawEllipse(common.pen対象者, inpData.kiten.X - inpData.半径, inpData.kiten.Y - inpData.半径, inpData.半径 * 2, inpData.半径 * 2);
							}
						}
						if (inpData.data_class == common.st_支援者ID && common.st_業務 == "助け合い")
						{
							Print_助け合い(graphics, inpData);
							inpData.半径 = (int)Math.Sqrt(Math.Pow(inpData.kiten_rect.Width / 2, 2.0) + Math.Pow(inpData.kiten_rect.Height / 2, 2.0));
							if (common.b_支援者)
							{
								graphics.DrawEllipse(common.pen支援者, inpData.kiten.X - inpData.半径, inpData.kiten.Y - inpData.半径, inpData.半径 * 2, inpData.半径 * 2);
							}
						}
						if (inpData.al_pos.Count <= 0)
						{
							continue;
						}
						// Shape points are thinned in the same way as display lines. One point
						// becomes a dot and two points a single segment, whatever al_attr says.
						Point[] rawPoints = new Point[inpData.al_pos.Count];
						for (pos = 0; pos < inpData.al_pos.Count; pos++)
						{
							Program.CALC_座標変換P(ref rawPoints[pos], (Program.ITI)inpData.al_pos[pos]);
						}
						Point[] linePoints = Program.THINS_OUT(rawPoints);
						rawPoints = null;
						if (linePoints.Length == 1)
						{
							if (linePoints[0].X >= 0 && linePoints[0].Y >= 0)
							{
								graphics.DrawRectangle(dotPen, linePoints[0].X, linePoints[0].Y, 1, 1);
							}
							continue;
						}
						if (linePoints.Length == 2)
						{
							graphics.DrawLines(linePen, linePoints);
							continue;
						}
						// Each attribute draws once, so several attributes stack: A2 draws an open
						// line, A3 an outline and A4 a fill clipped through limit_out.
						for (pos = 0; pos < inpData.al_attr.Count; pos++)
						{
							string shapeAttr = (string)inpData.al_attr[pos];
							if (shapeAttr == "A2")
							{
								graphics.DrawLines(linePen, linePoints);
							}
							if (shapeAttr == "A3")
							{
								graphics.DrawPolygon(linePen, linePoints);
							}
							if (!(shapeAttr == "A4"))
							{
								continue;
							}
							// Three points whose first and last are equal enclose no area, so they
							// are drawn as lines instead of being filled.
							if (linePoints.Length == 3 && linePoints[0].X == linePoints[2].X && linePoints[0].Y == linePoints[2].Y)
							{
								graphics.DrawLines(linePen, linePoints);
							}
							else if ((inpData.flag & 8) == 8)
							{
								SolidBrush brush = new SolidBrush(Color.FromArgb((int)inpData.det.alpha, (int)inpData.det.red, (int)inpData.det.green, (int)inpData.det.blue));
								SolidBrush halfBrush = new SolidBrush(Color.FromArgb(inpData.det.alpha / 2, (int)inpData.det.red, (int)inpData.det.green, (int)inpData.det.blue));
								if (inpData.alpha == 255)
								{
									limit_out(linePoints, graphics, clipRect, brush);
								}
								else
								{
									limit_out(linePoints, graphics, clipRect, halfBrush);
								}
							}
							else if (inpData.alpha == 255)
							{
								limit_out(linePoints, graphics, clipRect, inpManage.brush);
							}
							else
							{
								limit_out(linePoints, graphics, clipRect, inpManage.brush_h);
							}
						}
					}
				}
				// Link lines are drawn only when both the target ID and the supporter ID pass
				// CheckInpID at the pre-fit scale; idx is reused to hold those results.
				if (common.st_業務 == "助け合い" && (idx = CheckInpID(common.st_対象者ID, savedScale)) >= 0 && (idx = CheckInpID(common.st_支援者ID, savedScale)) >= 0)
				{
					foreach (Program.QUEUE supporterItem in common.処理町内会.al_支援者)
					{
						Program.INP_DATA supporter = (Program.INP_DATA)common.al_DATA[supporterItem.INT[0]];
						if (supporter.seq == -1)
						{
							continue;
						}
						// al_name[7] of a supporter holds the numbers of its targets. Each number
						// is matched against INT[1] of the target list, and only the first live
						// target with that number (seq not -1) is linked.
						Program.TEXT targetText = (Program.TEXT)supporter.al_name[7];
						if (targetText.VALUE == "")
						{
							continue;
						}
						Program.Sep_Int_to_Array(targetText.VALUE, workList);
						foreach (int targetNo in workList)
						{
							foreach (Program.QUEUE targetItem in common.処理町内会.al_対象者)
							{
								if (targetNo != targetItem.INT[1])
								{
									continue;
								}
								Program.INP_DATA target = (Program.INP_DATA)common.al_DATA[targetItem.INT[0]];
								if (target.seq != -1)
								{
									double distance = Program.CalcDistance(supporter.kiten, target.kiten);
									Point p = new Point(supporter.kiten.X, supporter.kiten.Y);
									Point p2 = new Point(target.kiten.X, target.kiten.Y);
									// Each end is pulled in along the line by that entry's radius,
									// so the line runs between the icon circles. Example: a
									// supporter at (0,0) with radius 10 and a target at (100,0)
									// with radius 20 give a line from (10,0) to (80,0). A radius
									// longer than the distance leaves that end at the point.
									if (distance > (double)supporter.半径)
									{
										p.X += (int)((double)(target.kiten.X - supporter.kiten.X) * (double)supporter.半径 / distance);
										p.Y += (int)((double)(target.kiten.Y - supporter.kiten.Y) * (double)supporter.半径 / distance);
									}
									if (distance > (double)target.半径)
									{
										p2.X -= (int)((double)(target.kiten.X - supporter.kiten.X) * (double)target.半径 / distance);
										p2.Y -= (int)((double)(target.kiten.Y - supporter.kiten.Y) * (double)target.半径 / distance);
									}
									graphics.DrawLine(common.pen結合線, p, p2);
									break;
								}
							}
						}
					}
				}
				// Thumbnails are drawn after everything else on the map so they sit on top. Each
				// gets an orchid leader from its point to the thumbnail center and an orchid
				// frame. The file name without extension is written only if it fits within the
				// thumbnail width.
				if (imageList.Count > 0)
				{
					for (idx = 0; idx < imageList.Count; idx++)
					{
						Program.IMAGE thumbImage = (Program.IMAGE)imageList[idx];
						Program.INP_DATA inpData = (Program.INP_DATA)common.al_DATA[thumbImage.pos];
						string fileTitle = Path.GetFileName(thumbImage.file_name);
						pos = fileTitle.LastIndexOf(".");
						if (pos != -1)
						{
							fileTitle = fileTitle.Substring(0, pos);
						}
						graphics.DrawLine(penOrchid, inpData.kiten.X, inpData.kiten.Y, thumbImage.iti.X + thumbImage.myThumbnail.Width / 2, thumbImage.iti.Y + thumbImage.myThumbnail.Height / 2);
						graphics.DrawImage(thumbImage.myThumbnail, thumbImage.iti.X, thumbImage.iti.Y, thumbImage.myThumbnail.Width, thumbImage.myThumbnail.Height);
						graphics.DrawRectangle(penOrchid, thumbImage.iti.X - 1, thumbImage.iti.Y, thumbImage.myThumbnail.Width, thumbImage.myThumbnail.Height);
						SizeF titleSize = graphics.MeasureString(fileTitle, font);
						if (thumbImage.myThumbnail.Width >= (int)titleSize.Width)
						{
							graphics.DrawString(fileTitle, font, brushRed, (float)thumbImage.iti.X, (float)thumbImage.iti.Y);
						}
					}
				}
				if (s_form_データ入力 != null)
				{
					// The entry being typed in the input form is overlaid in red, but only when
					// both of its coordinates are nonzero. The 1×1 mark at the point appears only
					// when s_pos is -1.
					if (s_form_データ入力.s_inp.IDO.BYO10000 != 0L && s_form_データ入力.s_inp.KEIDO.BYO10000 != 0L)
					{
						float inputX = 0f;
						float inputY = 0f;
						Program.CALC_座標変換P(ref inputX, ref inputY, s_form_データ入力.s_inp.KEIDO.BYO10000, s_form_データ入力.s_inp.IDO.BYO10000);
						if (s_pos == -1)
						{
							graphics.DrawRectangle(penRed, inputX, inputY, 1f, 1f);
						}
						if (s_form_データ入力.s_inp.det.alpha != -1)
						{
							if (s_form_データ入力.s_inp.det.RotateTransform == 0)
							{
								if (s_form_データ入力.s_inp.det.DirectionVertical == 1)
								{
									StringFormat verticalFormat = new StringFormat();
									verticalFormat.FormatFlags = StringFormatFlags.DirectionVertical;
									// Each name moves the next line on by (line size + 2) for
									// every count from 改行カウント on its code-page-932 bytes, plus one
									// more step. Example: a size of 10 and a count of 1 give 24.
									// Vertical text steps by font.Size and horizontal text by
									// font.GetHeight.
									float lineSize = font.Size;
									inputX -= lineSize / 2f;
									foreach (Program.TEXT nameText in s_form_データ入力.s_inp.al_name)
									{
										graphics.DrawString(nameText.VALUE, font, brushRed, inputX, inputY, verticalFormat);
										sjisBytes = Encoding.GetEncoding(932).GetBytes(nameText.VALUE);
										inputX += (lineSize + 2f) * (float)Program.改行カウント(sjisBytes);
										inputX += lineSize + 2f;
									}
								}
								else
								{
									float lineSize = font.GetHeight(e.Graphics);
									inputY -= lineSize / 2f;
									foreach (Program.TEXT nameText in s_form_データ入力.s_inp.al_name)
									{
										graphics.DrawString(nameText.VALUE, font, brushRed, inputX, inputY);
										sjisBytes = Encoding.GetEncoding(932).GetBytes(nameText.VALUE);
										inputY += (lineSize + 2f) * (float)Program.改行カウント(sjisBytes);
										inputY += lineSize + 2f;
									}
								}
							}
							else
							{
								graphics.TranslateTransform(inputX, inputY);
								float offsetX = 0f;
								float offsetY = 0f;
								graphics.RotateTransform(s_form_データ入力.s_inp.det.RotateTransform);
								if (s_form_データ入力.s_inp.det.DirectionVertical == 1)
								{
									StringFormat verticalFormat = new StringFormat();
									verticalFormat.FormatFlags = StringFormatFlags.DirectionVertical;
									float lineSize = font.Size;
									offsetX -= lineSize / 2f;
									foreach (Program.TEXT nameText in s_form_データ入力.s_inp.al_name)
									{
										graphics.DrawString(nameText.VALUE, font, brushRed, offsetX, offsetY, verticalFormat);
										sjisBytes = Encoding.GetEncoding(932).GetBytes(nameText.VALUE);
										offsetX += (lineSize + 2f) * (float)Program.改行カウント(sjisBytes);
										offsetX += lineSize + 2f;
									}
								}
								else
								{
									float lineSize = font.GetHeight(e.Graphics);
									offsetY -= lineSize / 2f;
									foreach (Program.TEXT nameText in s_form_データ入力.s_inp.al_name)
									{
										graphics.DrawString(nameText.VALUE, font, brushRed, offsetX, offsetY);
										sjisBytes = Encoding.GetEncoding(932).GetBytes(nameText.VALUE);
										offsetY += (lineSize + 2f) * (float)Program.改行カウント(sjisBytes);
										offsetY += lineSize + 2f;
									}
								}
								graphics.ResetTransform();
							}
						}
						else
						{
							float lineSize = font.GetHeight(e.Graphics);
							inputY -= lineSize / 2f;
							foreach (Program.TEXT nameText in s_form_データ入力.s_inp.al_name)
							{
								graphics.DrawString(nameText.VALUE, font, brushRed, inputX, inputY);
								sjisBytes = Encoding.GetEncoding(932).GetBytes(nameText.VALUE);
								inputY += (lineSize + 2f) * (float)Program.改行カウント(sjisBytes);
								inputY += lineSize + 2f;
							}
						}
					}
					if (s_form_データ入力.s_inp.al_pos.Count > 0)
					{
						// For an area that is still being drawn (s_face with no line end and s_pos
						// -1), the array gets one extra slot. That slot is filled with ML2_point
						// so the polygon previews the next vertex.
						Point[] inputPoints = ((!s_form_データ入力.s_face) ? new Point[s_form_データ入力.s_inp.al_pos.Count] : ((s_form_データ入力.s_line_end || s_pos != -1) ? new Point[s_form_データ入力.s_inp.al_pos.Count] : new Point[s_form_データ入力.s_inp.al_pos.Count + 1]));
						for (pos = 0; pos < s_form_データ入力.s_inp.al_pos.Count; pos++)
						{
							Program.CALC_座標変換P(ref inputPoints[pos], (Program.ITI)s_form_データ入力.s_inp.al_pos[pos]);
						}
						if (!s_form_データ入力.s_face)
						{
							if (inputPoints.Length == 1)
							{
								if (inputPoints[0].X >= 0 && inputPoints[0].Y >= 0)
								{
									graphics.DrawRectangle(penRed, inputPoints[0].X, inputPoints[0].Y, 1, 1);
								}
							}
							else
							{
								graphics.DrawLines(penRed, inputPoints);
							}
							// An open line still being drawn also shows a faint red segment from
							// its last point to ML2_point.
							if (!s_form_データ入力.s_line_end && s_pos == -1)
							{
								graphics.DrawLine(penRedLight, inputPoints[inputPoints.Length - 1].X, inputPoints[inputPoints.Length - 1].Y, common.ML2_point.X, common.ML2_point.Y);
							}
						}
						else
						{
							if (!s_form_データ入力.s_line_end && s_pos == -1)
							{
								inputPoints[s_form_データ入力.s_inp.al_pos.Count].X = common.ML2_point.X;
								inputPoints[s_form_データ入力.s_inp.al_pos.Count].Y = common.ML2_point.Y;
							}
							if (inputPoints.Length == 1 && inputPoints[0].X >= 0 && inputPoints[0].Y >= 0)
							{
								graphics.DrawRectangle(penRed, inputPoints[0].X, inputPoints[0].Y, 1, 1);
							}
							if (inputPoints.Length == 2)
							{
								graphics.DrawLines(penRed, inputPoints);
							}
							if (inputPoints.Length > 2)
							{
								if (s_form_データ入力.s_face_fill)
								{
									graphics.FillPolygon(brushRed, inputPoints);
									// A filled triangle also has its first edge outlined in red.
									if (inputPoints.Length == 3)
									{
										Point[] points = new Point[2]
										{
											new Point(inputPoints[0].X, inputPoints[0].Y),
											new Point(inputPoints[1].X, inputPoints[1].Y)
										};
										graphics.DrawLines(penRed, points);
									}
								}
								else
								{
									graphics.DrawPolygon(penRed, inputPoints);
								}
							}
						}
					}
				}
				// While a range is being dragged, its rectangle from HANI_SITEI is drawn in blue.
				if (common.ML_on)
				{
					Rectangle rangeRect = Program.HANI_SITEI(common.ML_point, common.ML2_point);
					graphics.DrawRectangle(penBlue, rangeRect);
				}
			}
			catch (Exception ex)
			{
				// After the message is confirmed with OK, the form closes and the method returns.
				// The margin bands, frame, headers and the restore of i_scale below do not run on
				// that path.
				DialogResult dialogResult = MessageBox.Show("例外が発生しました。例外の発生源：" + ex.StackTrace + "\n例外の内容：" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				if (dialogResult == DialogResult.OK)
				{
					Close();
					return;
				}
			}
			// Four white bands (top, bottom, left and right) are painted over the margin areas.
			// They cover any map content drawn past the inner page, so that content shows only
			// inside the margins.
			Point[] band = new Point[4];
			band[3].X = 0;
			band[0].X = 0;
			band[2].X = pageBounds.Right + marginRight;
			band[1].X = pageBounds.Right + marginRight;
			band[1].Y = 0;
			band[0].Y = 0;
			band[3].Y = marginTop;
			band[2].Y = marginTop;
			graphics.FillPolygon(brushWhite, band);
			band[3].X = 0;
			band[0].X = 0;
			band[2].X = pageBounds.Right + marginRight;
			band[1].X = pageBounds.Right + marginRight;
			band[1].Y = pageBounds.Bottom;
			band[0].Y = pageBounds.Bottom;
			band[3].Y = pageBounds.Bottom + marginBottom;
			band[2].Y = pageBounds.Bottom + marginBottom;
			graphics.FillPolygon(brushWhite, band);
			band[3].X = 0;
			band[0].X = 0;
			band[2].X = marginLeft;
			band[1].X = marginLeft;
			band[1].Y = 0;
			band[0].Y = 0;
			band[3].Y = pageBounds.Bottom + marginBottom;
			band[2].Y = pageBounds.Bottom + marginBottom;
			graphics.FillPolygon(brushWhite, band);
			band[3].X = pageBounds.Right;
			band[0].X = pageBounds.Right;
			band[2].X = pageBounds.Right + marginRight;
			band[1].X = pageBounds.Right + marginRight;
			band[1].Y = 0;
			band[0].Y = 0;
			band[3].Y = pageBounds.Bottom + marginBottom;
			band[2].Y = pageBounds.Bottom + marginBottom;
			graphics.FillPolygon(brushWhite, band);
			// The frame traces the inner page as a closed five-point path. Its start point is
			// moved left by half the pen width so the corner where the path begins is fully
			// covered; a width of 4 moves it by 2.
			if (common.i_frame_dot > 0)
			{
				Point[] frame = new Point[5]
				{
					new Point(marginLeft, marginTop),
					new Point(pageBounds.Right, marginTop),
					new Point(pageBounds.Right, pageBounds.Bottom),
					new Point(marginLeft, pageBounds.Bottom),
					new Point(marginLeft, marginTop)
				};
				frame[0].X -= common.i_frame_dot / 2;
				Pen framePen;
				if (common.b_黒枠指定)
				{
					framePen = new Pen(Color.Black, common.i_frame_dot);
				}
				else
				{
					framePen = new Pen(common.c_frame_color, common.i_frame_dot);
				}
				graphics.DrawLines(framePen, frame);
			}
			// Headers are printed only when i_page is 1. LEFT and TOP are per-mille of the inner
			// page width and height, so a LEFT of 500 places the text at half the width.
			if (common.al_HEADER.Count > 0 && common.i_page == 1)
			{
				for (idx = 0; idx < common.al_HEADER.Count; idx++)
				{
					Program.HEADER header = (Program.HEADER)common.al_HEADER[idx];
					if (!header.OUT)
					{
						continue;
					}
					SolidBrush headerBrush = new SolidBrush(header.COLOR);
					font = new Font(header.FONT_NAME, header.FONT_SIZE, header.FONT_STYLE);
					string st_TEXT = header.TEXT;
					// The placeholders $印刷日 and $印刷日時 are replaced by the current date or date and
					// time, as normalized by DATE. The 和歴 field is used when b_和歴入力 is set, and
					// the MOJI field otherwise.
					if (st_TEXT == "$印刷日")
					{
						date.MOJI = DateTime.Now.ToString("G");
						date.INP_DATE_CHECK();
						st_TEXT = (common.b_和歴入力 ? date.和歴2 : date.MOJI2);
					}
					if (st_TEXT == "$印刷日時")
					{
						date.MOJI = DateTime.Now.ToString("G");
						date.INP_DATE_CHECK();
						st_TEXT = (common.b_和歴入力 ? date.和歴 : date.MOJI);
					}
					graphics.DrawString(st_TEXT, font, headerBrush, (float)(pageBounds.Width * header.LEFT / 1000), (float)(pageBounds.Height * header.TOP / 1000));
				}
			}
			// The scale saved at the start is put back so screen drawing uses the on-screen value
			// again.
			common.i_scale = savedScale;
			// The projected points now hold page positions: the next screen paint projects them
			// again.
			common.rect_画面 = new Program.RECT_L();
		}
	}
}
