/*
 * Renders the whole map view onto a Graphics and updates the surrounding controls as it goes.
 * Pens, brushes and fonts are rebuilt from the settings on the shared L instance and on every
 * DISP_MANAGE and INP_MANAGE layer. Then the undo, redo, scale and time controls are updated, the
 * picture box is sized for screen or print-image mode, and the visible coordinate range hani is
 * derived. When hani has changed, al_表示順 is rebuilt: an ordered list of layers, each holding the
 * indexes of its visible records. That list is walked to draw background records (DISP_DATA) and
 * input records (INP_DATA), with the copies held by open editing forms overlaid, followed by form
 * previews, thumbnails, the crosshair and, in print-image mode, white margins, a frame and
 * headers. A static s_paint flag keeps a second draw from starting while one is running.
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
    // sydaVia.sydaVia
    public partial class sydaVia : Form
    {
        /// <summary>
        /// Draws one complete frame onto myG. Besides pixels, a call changes a lot of state:
        /// control texts and enabled flags, the form and picture-box sizes, and the pens and fonts
        /// cached on every layer. It also sets each record's screen data (kiten, rect, apt, Isin,
        /// bSelect, kiten_rect), rebuilds al_image and al_CHANGE, and fills the s_apt arrays of
        /// open editing forms. Any code that hit-tests or edits records afterwards sees the
        /// geometry of the most recent draw.
        /// </summary>
        public void Draw(System.Drawing.Graphics myG)
        {
            // Re-entry guard: while a draw is running, a nested call returns at once with nothing
            // drawn. The flag is set just below and cleared only on the method's last line.
            if (s_paint) {
                return;
            }
            s_paint = true;
            // Scratch integers reused across unrelated steps. num and num2 serve in turn as loop
            // counters, counts, found-flags and cell sizes; num3 is an inner counter or image
            // width, num4 a corner counter, num5 the DISP_ON result and num6 a line-break index. A
            // value left over from one step carries no meaning in the next.
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            int num4 = 0;
            int num5 = 0;
            int num6 = 0;
            // alpha and alpha2 hold time_judge results. A record whose result is 0 is not drawn,
            // 255 selects the full-strength layer pens and brushes, and any other value selects
            // the half-alpha _h variants.
            int alpha = 0;
            int alpha2 = 0;
            // changed is a 0/1 flag, set when the copy held by an editing form differs from the
            // stored record. When it is set, the stored version is drawn grey and the edited
            // version in red or blue over it.
            int changed = 0;
            // iconSize starts at the per-record font size and becomes -1 when a scale window
            // excludes the current scale. If it is still 0 after the icon lookup, a question mark
            // with the icon number is drawn in place of an icon.
            int iconSize = 0;
            float fontSize;
            float px = 0f;
            float py = 0f;
            float px2 = 0f;
            float py2 = 0f;
            float tx = 0f;
            float ty = 0f;
            float height = 0f;
            float range;
            double angle;
            // str and str2 are scratch strings: pattern text, the first attribute, file
            // extensions, text lines and file names in turn.
            string str = "";
            string str2 = "";
            byte[] bytes = null;
            // Reusable point buffers. array usually holds the thinned screen points of a stored
            // shape, and array2 those of the shifted copy shown while moving. array3 and array4
            // hold raw conversions before Program.THINS_OUT thins them.
            Point[] array = null;
            Point[] array2 = null;
            Point[] array3 = null;
            Point[] array4 = null;
            // End points of the crosshair drawn for a record whose bInquery is set. vCross[0].X is
            // set to -1 before the drawing pass and stays -1 when no such record is drawn, which
            // suppresses the crosshair.
            var vCross = new Point[2];
            var hCross = new Point[2];
            // Top-left corner of the next free thumbnail slot when pictures are shown as a side
            // gallery (i_image 3). Thumbnails stack downward and wrap into a new column.
            var thumbPos = new Point(0, 0);
            // point becomes the picture-box size (the page size in print-image mode). point2
            // becomes the extra width and height reserved for scrollbars and the side toolbar.
            var point = Point.Empty;
            var point2 = Point.Empty;
            // sepList is refilled at each use: first with the IDs of the base pattern, later with
            // the lines of a text value as split by Program.Sep_String. Its Count is the number of
            // lines to advance.
            var sepList = new ArrayList();
            // positions holds the move form's selection polygon, closed by repeating its first
            // point, for the inside test applied to each record.
            var positions = new ArrayList();
            // predicts collects the screen anchors of selected records. Their magenta rings are
            // drawn after the try block, so they appear on top of everything else.
            var predicts = new ArrayList();
            Bitmap bitmap = null;
            Image thumbnailImage = null;
            StringFormat stringFormat = null;
            // myFont2 starts as an 8-point font used to measure background text. For each input
            // record it is replaced by the font from Program.Set_フォントアイコンサイズ, whose Size is also
            // the default size for icons and pictures.
            var myFont2 = new Font("MS UI Gothic", 8f, FontStyle.Regular);
            // The 20-point font for the question-mark placeholders.
            var myFont = new Font("MS UI Gothic", 20f, FontStyle.Regular);
            Program.DISP_DATA myDISP_DATA = null;
            Program.DISP_MANAGE myDISP_MANAGE = null;
            Program.TEXT myTEXT = null;
            Program.TEXT myTEXT2 = null;
            Program.ITI myITI = null;
            Program.ITI myITI2 = null;
            Program.QUEUE myQUEUE = null;
            Program.QUEUE predictQUEUE = null;
            // sizeQUEUE receives Program.Calc_Size results. The REAL (or TEXT) size of a
            // full-width Ｍ serves as the line unit when text lines are stacked.
            var sizeQUEUE = new Program.QUEUE();
            Program.INP_MANAGE myINP_MANAGE = null;
            Program.INP_MANAGE myINP_MANAGE2 = null;
            Program.INP_DATA myINP_DATA = null;
            // A scratch INP_DATA that carries a background record's T1-T4 times, so the same
            // time_judge used for input records can rate background records.
            var timeINP_DATA = new Program.INP_DATA();
            Program.DISP_PATTERN myDISP_PATTERN = null;
            Program.IMAGE myIMAGE = null;
            Program.CHANGE myCHANGE = null;
            // Hold the two coordinate strings of the table-input form; they are parsed near the
            // end for the table preview.
            var myCOORDINATE = new Program.COORDINATE();
            var myCOORDINATE2 = new Program.COORDINATE();
            // myL is the shared Program.L instance. Almost every setting, data list and piece of
            // view state read or written in this method lives on it.
            var myL = Program.L.GetInstance();
            Pen myPen = null;
            Pen movePen = null;
            // redPen, red2Pen, red4Pen and red3Pen are placeholders. Before each shape record is
            // drawn they are pointed at the layer's pen, pen_h, pen1 and pen1_h, or replaced by
            // new pens in the copy colour for copied records.
            var redPen = new Pen(Color.Red);
            var red2Pen = new Pen(Color.Red);
            var red4Pen = new Pen(Color.Red);
            var red3Pen = new Pen(Color.Red);
            // White pen used to hollow out wide TK lines before the dashed pass is laid over them.
            var myMyWhitePen = new Pen(Color.FromArgb(255, 255, 255, 255), 1f);
            var rectPen = new Pen(Color.Red);
            // Quarter-alpha red for the rubber-band segment that runs from the last entered vertex
            // to the mouse point ML2_point while a shape is still being entered.
            var semi_rectPen = new Pen(Color.FromArgb(64, 255, 0, 0));
            var rectCrossPen = new Pen(Color.Black);
            var blue_rectCrossPen = new Pen(Color.Blue);
            var gray_rectCrossPen = new Pen(Color.DarkGray);
            var green_rectCrossPen = new Pen(Color.Green);
            var darkorchid_rectCrossPen = new Pen(Color.DarkOrchid);
            // Thick purple pen for outlining the print rectangle s_print_rect.
            var purple_rectCrossPen = new Pen(Color.BlueViolet, 4f);
            // Two-pixel magenta pen for outlining selected records and for their rings.
            var magenta_rectCrossPen = new Pen(Color.Magenta, 2f);
            SolidBrush solidBrush = null;
            SolidBrush solidBrush2 = null;
            // The role pens for the 助け合い rings are rebuilt on every draw, so a settings change
            // shows on the next paint. With b_黒字指定 set they are black whatever colour was chosen;
            // widths come from the i_…線幅 settings.
            if (myL.b_黒字指定) {
                myL.pen対象者 = new Pen(Color.Black, myL.i_対象者線幅);
                myL.pen対象者_中央線 = new Pen(Color.Black, 1f);
            } else {
                myL.pen対象者 = new Pen(myL.c_対象者, myL.i_対象者線幅);
                myL.pen対象者_中央線 = new Pen(myL.c_対象者, 1f);
            }
            // Line type 0-4 maps to Solid, Dot, Dash, DashDot and DashDotDot. Any other value
            // leaves the default solid style of a new Pen.
            switch (myL.i_対象者線種) {
            case 0:
                myL.pen対象者.DashStyle = DashStyle.Solid;
                break;
            case 1:
                myL.pen対象者.DashStyle = DashStyle.Dot;
                break;
            case 2:
                myL.pen対象者.DashStyle = DashStyle.Dash;
                break;
            case 3:
                myL.pen対象者.DashStyle = DashStyle.DashDot;
                break;
            case 4:
                myL.pen対象者.DashStyle = DashStyle.DashDotDot;
                break;
            }
            if (myL.b_黒字指定) {
                myL.pen支援者 = new Pen(Color.Black, myL.i_支援者線幅);
                myL.pen支援者_中央線 = new Pen(Color.Black, 1f);
            } else {
                myL.pen支援者 = new Pen(myL.c_支援者, myL.i_支援者線幅);
                myL.pen支援者_中央線 = new Pen(myL.c_支援者, 1f);
            }
            // Same 0-4 mapping for the 支援者 pen, built by the same black-mode rule just above.
            switch (myL.i_支援者線種) {
            case 0:
                myL.pen支援者.DashStyle = DashStyle.Solid;
                break;
            case 1:
                myL.pen支援者.DashStyle = DashStyle.Dot;
                break;
            case 2:
                myL.pen支援者.DashStyle = DashStyle.Dash;
                break;
            case 3:
                myL.pen支援者.DashStyle = DashStyle.DashDot;
                break;
            case 4:
                myL.pen支援者.DashStyle = DashStyle.DashDotDot;
                break;
            }
            if (myL.b_黒字指定) {
                myL.pen結合線 = new Pen(Color.Black, myL.i_結合線線幅);
            } else {
                myL.pen結合線 = new Pen(myL.c_結合線, myL.i_結合線線幅);
            }
            // Same mapping for the 結合線 pen, which has no centre-line variant.
            switch (myL.i_結合線線種) {
            case 0:
                myL.pen結合線.DashStyle = DashStyle.Solid;
                break;
            case 1:
                myL.pen結合線.DashStyle = DashStyle.Dot;
                break;
            case 2:
                myL.pen結合線.DashStyle = DashStyle.Dash;
                break;
            case 3:
                myL.pen結合線.DashStyle = DashStyle.DashDot;
                break;
            case 4:
                myL.pen結合線.DashStyle = DashStyle.DashDotDot;
                break;
            }
            // The coordinator ring, from まとめ役情報 in the same way (line types 0-4).
            myL.penまとめ役 = new Pen(myL.b_黒字指定 ? Color.Black : myL.c_まとめ役, myL.i_まとめ役線幅);
            // This lookup indexes a five-element array, so i_まとめ役線種 must lie in 0-4. Unlike the
            // switches above, there is no fallback for other values.
            myL.penまとめ役.DashStyle = new DashStyle[] { DashStyle.Solid, DashStyle.Dot, DashStyle.Dash, DashStyle.DashDot, DashStyle.DashDotDot }[myL.i_まとめ役線種];
            // Pen for the small vertex rings around coordinate points, with colour and width from
            // the c_座標点表示色 and i_座標点線幅 settings.
            var myPen2 = new Pen(myL.c_座標点表示色, myL.i_座標点線幅);
            // Fixed brushes: myBrush red for highlighted, moving and edited items; myBrush3 blue
            // for other open edits; myBrush4 dark grey for superseded or overwritten items;
            // myBrush5 dark orchid for picture dots.
            var myBrush = new SolidBrush(Color.Red);
            var myBrush2 = new SolidBrush(Color.Black);
            var myBrush3 = new SolidBrush(Color.Blue);
            var myBrush4 = new SolidBrush(Color.DarkGray);
            var myBrush5 = new SolidBrush(Color.DarkOrchid);
            var myBrush6 = new SolidBrush(Color.White);
            // myBrush7 and myBrush8 take the copy colour and the position-change colour from the
            // settings.
            var myBrush7 = new SolidBrush(myL.c_データ複写);
            var myBrush8 = new SolidBrush(myL.c_位置変更色);
            // Hatch brushes: brush fills the bulk-delete rectangle, brush2 fills the stored area
            // of a record whose edit changed it, and brush3 (partly transparent red) fills areas
            // that are being entered or moved.
            var brush = new HatchBrush(HatchStyle.DottedDiamond, Color.BlueViolet, Color.GreenYellow);
            var brush2 = new HatchBrush(HatchStyle.Percent05, Color.Gray, Color.FromArgb(64, 128, 128, 128));
            var brush3 = new HatchBrush(HatchStyle.Percent20, Color.Red, Color.FromArgb(64, 255, 0, 0));
            // Clip rectangle passed to limit_out and Program.RectIsIn. When d_revolution is
            // non-zero it doubles in size and stays centred on the box: an 800×600 box gives
            // (-400, -300, 1600, 1200). Shapes that extend past the box edge are then still drawn.
            Rectangle rectangle = new Rectangle(0, 0, 画面PB.Width, 画面PB.Height);
            if (myL.d_revolution != 0.0) {
                rectangle.X -= (int)((double)画面PB.Width * 0.5);
                rectangle.Y -= (int)((double)画面PB.Height * 0.5);
                rectangle.Width += rectangle.Width;
                rectangle.Height += rectangle.Height;
            }
            // Bicubic interpolation applies to every DrawImage below: icons, file images and
            // thumbnails.
            myG.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Undo is offered when the recovery list has entries and i_POS is not -1. The three
            // undo controls (label, business toolbar, sub menu) are kept in step.
            if (myL.al_リカバリー.Count == 0 || myL.i_POS == -1) {
                業務UNDOL.Enabled = false;
                UNDOL.Enabled = false;
                サブUNDOTSMI.Enabled = false;
            } else {
                業務UNDOL.Enabled = true;
                UNDOL.Enabled = true;
                サブUNDOTSMI.Enabled = true;
            }
            // Redo is offered only when i_POS is before the last recovery entry. With 3 entries,
            // i_POS 1 enables it and i_POS 2 disables it.
            if (myL.al_リカバリー.Count == 0) {
                業務REDOL.Enabled = false;
                REDOL.Enabled = false;
                サブREDOTSMI.Enabled = false;
            } else if (myL.i_POS < myL.al_リカバリー.Count - 1) {
                業務REDOL.Enabled = true;
                REDOL.Enabled = true;
                サブREDOTSMI.Enabled = true;
            } else {
                業務REDOL.Enabled = false;
                REDOL.Enabled = false;
                サブREDOTSMI.Enabled = false;
            }
            // Counts input records that have a data-change window open. The cursor goes back to
            // the default only when no data-entry form, no background edit (s_haikei_pos -1) and
            // no data-change window is active.
            num = 0;
            foreach (Program.INP_DATA inp_DATA in myL.al_DATA) {
                if (inp_DATA.form_データ変更 != null) {
                    num++;
                }
            }
            if (s_form_データ入力 == null && s_haikei_pos == -1 && num == 0) {
                Cursor = Cursors.Default;
            }
            array4 = null;
            array3 = null;
            array2 = null;
            array = null;
            try {
                // Rebuilds each background layer's cached tools from its ATTR array, read as
                // ATTR[1] alpha, ATTR[2..4] red, green and blue, and ATTR[5] pen width. The _h
                // variants use half the alpha with integer division, so 255 gives 127. pen1 and
                // pen1_h keep the default width of 1.
                foreach (Program.DISP_MANAGE disp_MANAGE in myL.al_DISP_MANAGE) {
                    myDISP_MANAGE = disp_MANAGE;
                    // In black mode the pens are black at the layer alpha. The brushes keep pure
                    // white (255, 255, 255) so white text stays white, and every other colour
                    // becomes black.
                    if (myL.b_黒字指定) {
                        myDISP_MANAGE.pen1 = new Pen(Color.FromArgb(myDISP_MANAGE.ATTR[1], 0, 0, 0));
                        myDISP_MANAGE.pen1_h = new Pen(Color.FromArgb(myDISP_MANAGE.ATTR[1] / 2, 0, 0, 0));
                        var pen = new Pen(Color.FromArgb(myDISP_MANAGE.ATTR[1], 0, 0, 0), myDISP_MANAGE.ATTR[5]);
                        myDISP_MANAGE.pen = pen;
                        var pen_h = new Pen(Color.FromArgb(myDISP_MANAGE.ATTR[1] / 2, 0, 0, 0), myDISP_MANAGE.ATTR[5]);
                        myDISP_MANAGE.pen_h = pen_h;
                        if (myDISP_MANAGE.ATTR[2] == 255 && myDISP_MANAGE.ATTR[3] == 255 && myDISP_MANAGE.ATTR[4] == 255) {
                            myDISP_MANAGE.brush = new SolidBrush(Color.FromArgb(myDISP_MANAGE.ATTR[1], myDISP_MANAGE.ATTR[2], myDISP_MANAGE.ATTR[3], myDISP_MANAGE.ATTR[4]));
                        } else {
                            myDISP_MANAGE.brush = new SolidBrush(Color.FromArgb(myDISP_MANAGE.ATTR[1], 0, 0, 0));
                        }
                        if (myDISP_MANAGE.ATTR[2] == 255 && myDISP_MANAGE.ATTR[3] == 255 && myDISP_MANAGE.ATTR[4] == 255) {
                            myDISP_MANAGE.brush_h = new SolidBrush(Color.FromArgb(myDISP_MANAGE.ATTR[1] / 2, myDISP_MANAGE.ATTR[2], myDISP_MANAGE.ATTR[3], myDISP_MANAGE.ATTR[4]));
                        } else {
                            myDISP_MANAGE.brush_h = new SolidBrush(Color.FromArgb(myDISP_MANAGE.ATTR[1] / 2, 0, 0, 0));
                        }
                    } else {
                        myDISP_MANAGE.pen1 = new Pen(Color.FromArgb(myDISP_MANAGE.ATTR[1], myDISP_MANAGE.ATTR[2], myDISP_MANAGE.ATTR[3], myDISP_MANAGE.ATTR[4]));
                        myDISP_MANAGE.pen1_h = new Pen(Color.FromArgb(myDISP_MANAGE.ATTR[1] / 2, myDISP_MANAGE.ATTR[2], myDISP_MANAGE.ATTR[3], myDISP_MANAGE.ATTR[4]));
                        var pen = new Pen(Color.FromArgb(myDISP_MANAGE.ATTR[1], myDISP_MANAGE.ATTR[2], myDISP_MANAGE.ATTR[3], myDISP_MANAGE.ATTR[4]), myDISP_MANAGE.ATTR[5]);
                        myDISP_MANAGE.pen = pen;
                        var pen_h = new Pen(Color.FromArgb(myDISP_MANAGE.ATTR[1] / 2, myDISP_MANAGE.ATTR[2], myDISP_MANAGE.ATTR[3], myDISP_MANAGE.ATTR[4]), myDISP_MANAGE.ATTR[5]);
                        myDISP_MANAGE.pen_h = pen_h;
                        myDISP_MANAGE.brush = new SolidBrush(Color.FromArgb(myDISP_MANAGE.ATTR[1], myDISP_MANAGE.ATTR[2], myDISP_MANAGE.ATTR[3], myDISP_MANAGE.ATTR[4]));
                        myDISP_MANAGE.brush_h = new SolidBrush(Color.FromArgb(myDISP_MANAGE.ATTR[1] / 2, myDISP_MANAGE.ATTR[2], myDISP_MANAGE.ATTR[3], myDISP_MANAGE.ATTR[4]));
                    }
                    // The layer font is first made at its nominal size, then remade at the size
                    // Program.SET_FONT_SIZE derives from FONT_SIZE, SIZE and al_FONT, never below
                    // 3 points.
                    myDISP_MANAGE.Font = new Font(myDISP_MANAGE.FONT_NAME, myDISP_MANAGE.FONT_SIZE, myDISP_MANAGE.FONT_STYLE);
                    fontSize = Program.SET_FONT_SIZE(myDISP_MANAGE.FONT_SIZE, myDISP_MANAGE.SIZE, myDISP_MANAGE.al_FONT);
                    if (fontSize < 3f) {
                        fontSize = 3f;
                    }
                    myDISP_MANAGE.Font = new Font(myDISP_MANAGE.FONT_NAME, fontSize, myDISP_MANAGE.FONT_STYLE);
                }
                // The same rebuild for input layers, using the same ATTR layout, plus the
                // transparency boost and the dash style below.
                foreach (Program.INP_MANAGE inp_MANAGE in myL.al_ID) {
                    myINP_MANAGE = inp_MANAGE;
                    if (myL.b_黒字指定) {
                        myINP_MANAGE.pen = new Pen(Color.FromArgb(myINP_MANAGE.ATTR[1], 0, 0, 0), myINP_MANAGE.ATTR[5]);
                        myINP_MANAGE.pen_h = new Pen(Color.FromArgb(myINP_MANAGE.ATTR[1] / 2, 0, 0, 0), myINP_MANAGE.ATTR[5]);
                        myINP_MANAGE.pen1 = new Pen(Color.FromArgb(myINP_MANAGE.ATTR[1], 0, 0, 0));
                        myINP_MANAGE.pen1_h = new Pen(Color.FromArgb(myINP_MANAGE.ATTR[1] / 2, 0, 0, 0));
                        if (myINP_MANAGE.ATTR[2] == 255 && myINP_MANAGE.ATTR[3] == 255 && myINP_MANAGE.ATTR[4] == 255) {
                            myINP_MANAGE.brush = new SolidBrush(Color.FromArgb(myINP_MANAGE.ATTR[1], myINP_MANAGE.ATTR[2], myINP_MANAGE.ATTR[3], myINP_MANAGE.ATTR[4]));
                        } else {
                            myINP_MANAGE.brush = new SolidBrush(Color.FromArgb(myINP_MANAGE.ATTR[1], 0, 0, 0));
                        }
                        if (myINP_MANAGE.ATTR[2] == 255 && myINP_MANAGE.ATTR[3] == 255 && myINP_MANAGE.ATTR[4] == 255) {
                            myINP_MANAGE.brush_h = new SolidBrush(Color.FromArgb(myINP_MANAGE.ATTR[1] / 2, myINP_MANAGE.ATTR[2], myINP_MANAGE.ATTR[3], myINP_MANAGE.ATTR[4]));
                        } else {
                            myINP_MANAGE.brush_h = new SolidBrush(Color.FromArgb(myINP_MANAGE.ATTR[1] / 2, 0, 0, 0));
                        }
                    } else {
                        // Outside black mode, si_透過率加算 raises the alpha toward 255 by that
                        // fraction of the remaining headroom. Alpha 100 with 0.5 becomes 100 +
                        // (int)(155 × 0.5) = 177, capped at 255. The half-alpha variants halve the
                        // raised value.
                        num = myINP_MANAGE.ATTR[1];
                        if (myL.si_透過率加算 != 0f && num < 255) {
                            num += (int)((float)(255 - myINP_MANAGE.ATTR[1]) * myL.si_透過率加算);
                            if (num > 255) {
                                num = 255;
                            }
                        }
                        myINP_MANAGE.pen = new Pen(Color.FromArgb(num, myINP_MANAGE.ATTR[2], myINP_MANAGE.ATTR[3], myINP_MANAGE.ATTR[4]), myINP_MANAGE.ATTR[5]);
                        myINP_MANAGE.pen_h = new Pen(Color.FromArgb(num / 2, myINP_MANAGE.ATTR[2], myINP_MANAGE.ATTR[3], myINP_MANAGE.ATTR[4]), myINP_MANAGE.ATTR[5]);
                        myINP_MANAGE.pen1 = new Pen(Color.FromArgb(num, myINP_MANAGE.ATTR[2], myINP_MANAGE.ATTR[3], myINP_MANAGE.ATTR[4]));
                        myINP_MANAGE.pen1_h = new Pen(Color.FromArgb(num / 2, myINP_MANAGE.ATTR[2], myINP_MANAGE.ATTR[3], myINP_MANAGE.ATTR[4]));
                        myINP_MANAGE.brush = new SolidBrush(Color.FromArgb(num, myINP_MANAGE.ATTR[2], myINP_MANAGE.ATTR[3], myINP_MANAGE.ATTR[4]));
                        myINP_MANAGE.brush_h = new SolidBrush(Color.FromArgb(num / 2, myINP_MANAGE.ATTR[2], myINP_MANAGE.ATTR[3], myINP_MANAGE.ATTR[4]));
                    }
                    // ATTR[8] values 1-5 select Solid, Dot, Dash, DashDot and DashDotDot for all
                    // four pens; other values, 0 included, leave them solid. This numbering starts
                    // at 1, unlike the 0-based role line types.
                    switch (myINP_MANAGE.ATTR[8]) {
                    case 1:
                        myINP_MANAGE.pen1_h.DashStyle = DashStyle.Solid;
                        myINP_MANAGE.pen.DashStyle = myINP_MANAGE.pen_h.DashStyle = myINP_MANAGE.pen1.DashStyle = DashStyle.Solid;
                        break;
                    case 2:
                        myINP_MANAGE.pen1_h.DashStyle = DashStyle.Dot;
                        myINP_MANAGE.pen.DashStyle = myINP_MANAGE.pen_h.DashStyle = myINP_MANAGE.pen1.DashStyle = DashStyle.Dot;
                        break;
                    case 3:
                        myINP_MANAGE.pen1_h.DashStyle = DashStyle.Dash;
                        myINP_MANAGE.pen.DashStyle = myINP_MANAGE.pen_h.DashStyle = myINP_MANAGE.pen1.DashStyle = DashStyle.Dash;
                        break;
                    case 4:
                        myINP_MANAGE.pen1_h.DashStyle = DashStyle.DashDot;
                        myINP_MANAGE.pen.DashStyle = myINP_MANAGE.pen_h.DashStyle = myINP_MANAGE.pen1.DashStyle = DashStyle.DashDot;
                        break;
                    case 5:
                        myINP_MANAGE.pen1_h.DashStyle = DashStyle.DashDotDot;
                        myINP_MANAGE.pen.DashStyle = myINP_MANAGE.pen_h.DashStyle = myINP_MANAGE.pen1.DashStyle = DashStyle.DashDotDot;
                        break;
                    }
                    // Same two-step font sizing as for background layers, with the 3-point floor.
                    myINP_MANAGE.Font = new Font(myINP_MANAGE.FONT_NAME, myINP_MANAGE.FONT_SIZE, myINP_MANAGE.FONT_STYLE);
                    fontSize = Program.SET_FONT_SIZE(myINP_MANAGE.FONT_SIZE, myINP_MANAGE.SIZE, myINP_MANAGE.al_FONT);
                    if (fontSize < 3f) {
                        fontSize = 3f;
                    }
                    myINP_MANAGE.Font = new Font(myINP_MANAGE.FONT_NAME, fontSize, myINP_MANAGE.FONT_STYLE);
                }
                // The map-mode label is shown only while st_業務 is 助け合い. The check state of
                // 対象者支援者変更TSMI chooses between the change wording and the inquiry wording.
                助け合いマップTSSL.Text = "";
                if (myL.st_業務 == "助け合い") {
                    if (対象者支援者変更TSMI.Checked) {
                        助け合いマップTSSL.Text = "助け合いマップ変更モード";
                    } else {
                        助け合いマップTSSL.Text = "助け合いマップ照会モード";
                    }
                }
                // KEYL lists the held keys in a fixed order (Alt, Ctrl, Esc, Shift, F1), each with
                // a leading space.
                KEYL.Text = "";
                if (s_key_Alt) {
                    KEYL.Text += " Alt";
                }
                if (s_key_Ctrl) {
                    KEYL.Text += " Ctrl";
                }
                if (s_key_Esc) {
                    KEYL.Text += " Esc";
                }
                if (s_key_Shift) {
                    KEYL.Text += " Shift";
                }
                if (s_key_F1) {
                    KEYL.Text += " F1";
                }
                ステータスL.Text = s_msg;
                スケールL.Text = "表示スケール( 1/" + Convert.ToString(myL.i_scale) + " )";
                // Scale slider position = round(log10(i_scale / i_min_scale) × 100 / d_bunbo),
                // capped at the slider's Maximum. With i_scale 10000, i_min_scale 1000 and d_bunbo
                // 1 this is 100. i_old_value then mirrors the value that was set.
                num = (int)Math.Round(Math.Log10((double)myL.i_scale / (double)myL.i_min_scale) * 100.0 / myL.d_bunbo);
                if (num > 縮尺TB.Maximum) {
                    num = 縮尺TB.Maximum;
                }
                縮尺TB.Value = num;
                myL.i_old_value = 縮尺TB.Value;
                // Both points start empty on every draw, so screen mode leaves no scrollbar
                // allowance from an earlier print-image draw.
                point = point2 = Point.Empty;
                // Print-image mode applies only when a printer name is set. The picture box is
                // then sized to the paper, using its width and height as they are when b_tate is
                // set and swapped otherwise.
                if (myL.b_印刷イメージ && myL.st_PrinterName != "") {
                    // A custom paper kind uses the remembered s_custom_width and s_custom_height
                    // once they are set; until then the printer's default paper size is used.
                    if (myL.papersize.Kind == PaperKind.Custom && s_custom_width != 0) {
                        if (myL.b_tate) {
                            point = new Point(s_custom_width, s_custom_height);
                        } else {
                            point = new Point(s_custom_height, s_custom_width);
                        }
                    } else if (myL.b_tate) {
                        point = new Point(printDocument1.DefaultPageSettings.PaperSize.Width, printDocument1.DefaultPageSettings.PaperSize.Height);
                    } else {
                        point = new Point(printDocument1.DefaultPageSettings.PaperSize.Height, printDocument1.DefaultPageSettings.PaperSize.Width);
                    }
                    // Margins come from the printer's default page settings, scaled by 1/2.54 and
                    // rounded. If any start_margin_* value is non-zero, all four are instead taken
                    // from those values times 3.937, rounded.
                    myL.iw_left = (int)Math.Round(printDocument1.DefaultPageSettings.Margins.Left / 2.54);
                    myL.iw_top = (int)Math.Round(printDocument1.DefaultPageSettings.Margins.Top / 2.54);
                    myL.iw_right = (int)Math.Round(printDocument1.DefaultPageSettings.Margins.Right / 2.54);
                    myL.iw_bottom = (int)Math.Round(printDocument1.DefaultPageSettings.Margins.Bottom / 2.54);
                    // r_md is the printable rectangle: the page moved in by the left and top
                    // margins and shrunk by both margins on each axis. An 827×1169 page with 40 on
                    // every side gives (40, 40, 747, 1089).
                    myL.r_md = new Rectangle(0, 0, point.X, point.Y);
                    if (myL.start_margin_left != 0.0 || myL.start_margin_top != 0.0 || myL.start_margin_right != 0.0 || myL.start_margin_bottom != 0.0) {
                        myL.iw_left = (int)Math.Round((double)myL.start_margin_left * 3.937);
                        myL.iw_top = (int)Math.Round((double)myL.start_margin_top * 3.937);
                        myL.iw_right = (int)Math.Round((double)myL.start_margin_right * 3.937);
                        myL.iw_bottom = (int)Math.Round((double)myL.start_margin_bottom * 3.937);
                    }
                    myL.r_md.X += myL.iw_left;
                    myL.r_md.Y += myL.iw_top;
                    myL.r_md.Width -= myL.iw_left + myL.iw_right;
                    myL.r_md.Height -= myL.iw_top + myL.iw_bottom;
                    // Chooses the scrollbar allowance. If the page height plus frame, time slider,
                    // status strip, caption and menu fits within p_max_sizec.Y, no vertical bar is
                    // reserved, and a horizontal bar is reserved only if the width overflows.
                    // Otherwise the vertical bar's width is reserved and the horizontal check
                    // includes it.
                    if (point.Y + SystemInformation.FrameBorderSize.Height * 2 + myL.s_size_TrackBar2.Height + myL.s_size_StatusStrip1.Height + SystemInformation.CaptionHeight + myL.s_size_メニューTS.Height < myL.p_max_sizec.Y) {
                        if (point.X + SystemInformation.FrameBorderSize.Width * 2 + myL.s_size_TrackBar1.Width >= myL.p_max_sizec.X) {
                            point2.Y = SystemInformation.HorizontalScrollBarHeight;
                        }
                    } else {
                        point2.X = SystemInformation.VerticalScrollBarWidth;
                        if (point.X + point2.X + SystemInformation.FrameBorderSize.Width * 2 + myL.s_size_TrackBar1.Width > myL.p_max_sizec.X) {
                            point2.Y = SystemInformation.HorizontalScrollBarHeight;
                        }
                    }
                    // The side toolbar width goes into the horizontal allowance, so the form
                    // widths computed below leave room for it.
                    point2.X += myL.s_size_業務TS.Width;
                    // When the page size differs from the previous draw, the form is resized to
                    // fit page plus chrome, clamped to p_max_sizec, and the picture box takes the
                    // exact page size. s_skip brackets these assignments.
                    if (s_old_p != point) {
                        s_skip = true;
                        // Form width = page width + allowance + both frame borders + scale slider
                        // + 1. With a 747 page, no allowance, 4-pixel borders and a 45-pixel
                        // slider it is 747 + 8 + 45 + 1 = 801.
                        Width = point.X + point2.X + SystemInformation.FrameBorderSize.Width * 2 + 縮尺TB.Width + 1;
                        if (Width > myL.p_max_sizec.X) {
                            Width = myL.p_max_sizec.X;
                        }
                        Height = point.Y + point2.Y + SystemInformation.FrameBorderSize.Height * 2 + trackBar2.Height + myL.s_size_StatusStrip1.Height + SystemInformation.CaptionHeight + myL.s_size_メニューTS.Height;
                        if (Height > myL.p_max_sizec.Y) {
                            Height = myL.p_max_sizec.Y;
                        }
                        画面PB.Width = point.X;
                        画面PB.Height = point.Y;
                        s_skip = false;
                    } else {
                        // Same page size as last time: the form is only shrunk when it is larger
                        // than the page needs, never grown, so a window the user made smaller
                        // keeps its size.
                        s_skip = true;
                        if (Width > point.X + point2.X + SystemInformation.FrameBorderSize.Width * 2 + 縮尺TB.Width + 1) {
                            Width = point.X + point2.X + SystemInformation.FrameBorderSize.Width * 2 + 縮尺TB.Width + 1;
                        }
                        if (Width > myL.p_max_sizec.X) {
                            Width = myL.p_max_sizec.X;
                        }
                        if (Height > point.Y + point2.Y + SystemInformation.FrameBorderSize.Height * 2 + trackBar2.Height + myL.s_size_StatusStrip1.Height + SystemInformation.CaptionHeight + myL.s_size_メニューTS.Height) {
                            Height = point.Y + point2.Y + SystemInformation.FrameBorderSize.Height * 2 + trackBar2.Height + myL.s_size_StatusStrip1.Height + SystemInformation.CaptionHeight + myL.s_size_メニューTS.Height;
                        }
                        if (Height > myL.p_max_sizec.Y) {
                            Height = myL.p_max_sizec.Y;
                        }
                        s_skip = false;
                    }
                    // The scrolling panel 画面P fills the client area left after the frames, side
                    // toolbar, scale slider, time slider, status strip, caption and menu, less a
                    // further 6 pixels.
                    画面P.Width = Width - SystemInformation.FrameBorderSize.Width * 2 - myL.s_size_業務TS.Width - 縮尺TB.Width;
                    画面P.Height = Height - SystemInformation.FrameBorderSize.Height * 2 - trackBar2.Height - myL.s_size_StatusStrip1.Height - SystemInformation.CaptionHeight - myL.s_size_メニューTS.Height - 6;
                    // s_center is a one-shot request. Each scrollbar is moved so the page centre
                    // is in view when the computed value is not negative, and then the flag is
                    // cleared.
                    if (s_center) {
                        if (画面P.VerticalScroll.Maximum / 2 - 画面P.Height / 2 >= 0) {
                            画面P.VerticalScroll.Value = 画面P.VerticalScroll.Maximum / 2 - 画面P.Height / 2;
                        }
                        if (画面P.HorizontalScroll.Maximum / 2 - 画面P.Width / 2 >= 0) {
                            画面P.HorizontalScroll.Value = 画面P.HorizontalScroll.Maximum / 2 - 画面P.Width / 2;
                        }
                        s_center = false;
                    }
                } else {
                    // Screen mode: the panel fills the client area and the picture box is 2 pixels
                    // smaller on each axis, so the map follows the window size.
                    画面P.Width = Width - SystemInformation.FrameBorderSize.Width * 2 - myL.s_size_業務TS.Width - 縮尺TB.Width;
                    画面P.Height = Height - SystemInformation.FrameBorderSize.Width * 2 - trackBar2.Height - myL.s_size_StatusStrip1.Height - SystemInformation.CaptionHeight - myL.s_size_メニューTS.Height - 6;
                    point.X = 画面P.Width;
                    point.Y = 画面P.Height;
                    画面PB.Width = point.X - 2;
                    画面PB.Height = point.Y - 2;
                }
                // Remembered so that the next print-image draw resizes the form only when the page
                // size really changes.
                s_old_p = new Point(画面PB.Width, 画面PB.Height);
                // -1 marks "no crosshair"; a drawn record with bInquery set overwrites it.
                vCross[0].X = -1;
                // View transform inputs. fx and fy are the picture-box centre, and fpy = BASE_DOT
                // / i_scale is the vertical pixels per data unit.
                myL.fx = (float)画面PB.Width / 2f;
                myL.fy = (float)画面PB.Height / 2f;
                // fpx scales fpy by d_cut, the cosine of the centre ido after dividing it by 10000
                // and 3600 and converting degrees to radians. Where that cosine is 0.8, a
                // horizontal data unit gets 0.8 of the pixels of a vertical one.
                myL.fpy = (float)myL.BASE_DOT / (float)myL.i_scale;
                myL.d_cut = Math.Cos((float)myL.disp_center.ido / 10000.0 / 3600.0 * 3.1415926535897931 / 180.0);
                myL.fpx = myL.fpy * (float)myL.d_cut;
                // Margin of the visible range: 1.1 reaches 10% beyond the picture box on each
                // side. With d_revolution non-zero it is 2, matching the enlarged clip rectangle.
                range = 1.1f;
                if (myL.d_revolution != 0.0) {
                    range = 2f;
                }
                // hani is the data-space rectangle treated as visible: the centre ± half the box
                // size × range, converted through fpy and fpx. With fy 300, range 1.1 and fpy 0.01
                // the ido half-height is (long)(330 / 0.01) = 33000.
                myL.hani.HIDARISITA_IDO = myL.disp_center.ido - (long)(myL.fy * range / myL.fpy);
                myL.hani.HIDARISITA_KEIDO = myL.disp_center.keido - (long)(myL.fx * range / myL.fpx);
                myL.hani.MIGIUE_IDO = myL.disp_center.ido + (long)(myL.fy * range / myL.fpy);
                myL.hani.MIGIUE_KEIDO = myL.disp_center.keido + (long)(myL.fx * range / myL.fpx);
                // If the earliest data time MIN_BYO lies before the slider's lower end T_MIN,
                // T_MIN moves to MIN_BYO minus 315360000. T_MAX likewise moves to MAX_BYO plus
                // that amount. A MIN_BYO or MAX_BYO of zero counts as unset and changes nothing.
                if (myL.MIN_BYO < myL.T_MIN.BYO && myL.MIN_BYO != 0L) {
                    myL.T_MIN.BYO = myL.MIN_BYO - 315360000L;
                }
                if (myL.MAX_BYO > myL.T_MAX.BYO && myL.MAX_BYO != 0L) {
                    myL.T_MAX.BYO = myL.MAX_BYO + 315360000L;
                }
                // A pending time-slider position s_trackBar2_BYO is applied once to T_CENTER,
                // converted by TO_DATE_TIME so the date label shows it, and then cleared.
                if (s_trackBar2_BYO != 0L) {
                    myL.T_CENTER.BYO = s_trackBar2_BYO;
                    myL.T_CENTER.TO_DATE_TIME();
                    s_trackBar2_BYO = 0L;
                }
                日時L.Text = myL.T_CENTER.MOJI;
                // Time slider resolution: the span T_MAX − T_MIN is divided into 100 steps, at
                // least 1 second each, and the step is then adjusted by Program.CALC. For a span
                // of 1 000 000 the step starts at 10 000.
                myL.T_DISP_BYO_per_100 = (myL.T_MAX.BYO - myL.T_MIN.BYO) / 100L;
                if (myL.T_DISP_BYO_per_100 < 1L) {
                    myL.T_DISP_BYO_per_100 = 1L;
                }
                myL.T_DISP_BYO_per_100 = Program.CALC(myL.T_DISP_BYO_per_100);
                // The maximum is span / step, and the value is the centre's offset from T_MIN
                // divided by the step. i_old_trackBar2_Value mirrors the value just set.
                trackBar2.Maximum = (int)((myL.T_MAX.BYO - myL.T_MIN.BYO) / myL.T_DISP_BYO_per_100);
                trackBar2.Value = (int)((myL.T_CENTER.BYO - myL.T_MIN.BYO) / myL.T_DISP_BYO_per_100);
                myL.i_old_trackBar2_Value = trackBar2.Value;
                trackBar2.Minimum = 0;
                // Keeps the menu check in step once the coordinate window has been closed.
                if (s_form_座標表示 == null) {
                    座標表示画面TSMI.Checked = false;
                }
                // With bulk background delete checked, the print rectangle is filled with the
                // diamond hatch to show the area to clear. The corners run top-left, top-right,
                // bottom-right, bottom-left.
                if (s_print_rect.Width != 0 && 背景一括削除指定TSMI.Checked) {
                    array = new Point[4];
                    array[3].X = (array[0].X = s_print_rect.Left);
                    array[2].X = (array[1].X = s_print_rect.Right);
                    array[1].Y = (array[0].Y = s_print_rect.Top);
                    array[3].Y = (array[2].Y = s_print_rect.Bottom);
                    myG.FillPolygon(brush, array);
                }
                // While the move form is open and its selection polygon s_al_point has points, the
                // polygon is copied into positions for the inside test and drawn as a closed black
                // outline (a single point as a 1×1 square).
                if (s_form_移動 != null && s_al_point.Count > 0) {
                    positions.Clear();
                    foreach (Program.ITI myITI3 in Form_sydaVia.s_al_point) {
                        positions.Add(myITI3);
                    }
                    // Repeating the first point closes the polygon, so the sums in the inside test
                    // include the edge from the last point back to the first.
                    positions.Add((Program.ITI)s_al_point[0]);
                    // Screen points are thinned before drawing; after thinning, the first point is
                    // appended again to close the outline.
                    array3 = new Point[s_al_point.Count];
                    for (num = 0; num < s_al_point.Count; num++) {
                        Program.CALC_座標変換(ref array3[num], (Program.ITI)s_al_point[num]);
                    }
                    array = Program.THINS_OUT(array3);
                    array3 = null;
                    if (array.Length == 1) {
                        myG.DrawRectangle(rectCrossPen, array[0].X, array[0].Y, 1, 1);
                    } else {
                        array3 = new Point[array.Length + 1];
                        for (num = 0; num < array.Length; num++) {
                            array3[num] = new Point(array[num].X, array[num].Y);
                        }
                        array3[array.Length] = new Point(array[0].X, array[0].Y);
                        myG.DrawLines(rectCrossPen, array3);
                        array3 = null;
                    }
                    array = null;
                } else {
                    positions.Clear();
                }
                // Preview for the 住居塗潰し form: the points of its input copy are converted to
                // screen, kept in the form's s_apt, and filled through limit_out with the form's
                // display brush.
                if (s_form_住居塗潰し != null && s_form_住居塗潰し.s_pos != -1 && s_form_住居塗潰し.s_作成ID != "") {
                    myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[Program.SET_INP_MANAGE_POS(s_form_住居塗潰し.s_作成ID)];
                    s_form_住居塗潰し.s_apt = new Point[s_form_住居塗潰し.s_inp.al_pos.Count];
                    for (num2 = 0; num2 < s_form_住居塗潰し.s_inp.al_pos.Count; num2++) {
                        Program.CALC_座標変換(ref s_form_住居塗潰し.s_apt[num2], (Program.ITI)s_form_住居塗潰し.s_inp.al_pos[num2]);
                    }
                    limit_out(s_form_住居塗潰し.s_apt, myG, rectangle, s_form_住居塗潰し.s_brush_表示);
                }
                // Preview for the 背景塗潰し form, chosen by s_表示. The form's screen points are kept in
                // its s_apt whatever the mode.
                if (s_form_背景塗潰し != null && s_form_背景塗潰し.s_表示 != -1) {
                    s_form_背景塗潰し.s_apt = new Point[s_form_背景塗潰し.s_aL_pos.Count];
                    for (num2 = 0; num2 < s_form_背景塗潰し.s_aL_pos.Count; num2++) {
                        Program.CALC_座標変換(ref s_form_背景塗潰し.s_apt[num2], (Program.ITI)s_form_背景塗潰し.s_aL_pos[num2]);
                    }
                    // Mode 1 fills the points with the red hatch, outlines them and rings each
                    // vertex.
                    if (s_form_背景塗潰し.s_表示 == 1) {
                        myG.FillPolygon(brush3, s_form_背景塗潰し.s_apt);
                        limit_out(s_form_背景塗潰し.s_apt, myG, rectangle, myPen2, myPen2);
                        num2 = myL.i_座標点半径;
                        foreach (Point pt in s_form_背景塗潰し.s_apt) {
                            myG.DrawEllipse(myPen2, pt.X - num2, pt.Y - num2, num2 * 2, num2 * 2);
                        }
                    }
                    // Mode 2 outlines and rings the second point list s_aL_pos2 instead.
                    if (s_form_背景塗潰し.s_表示 == 2) {
                        array = new Point[s_form_背景塗潰し.s_aL_pos2.Count];
                        for (num2 = 0; num2 < s_form_背景塗潰し.s_aL_pos2.Count; num2++) {
                            Program.CALC_座標変換(ref array[num2], (Program.ITI)s_form_背景塗潰し.s_aL_pos2[num2]);
                        }
                        limit_out(array, myG, rectangle, myPen2, myPen2);
                        num2 = myL.i_座標点半径;
                        foreach (Point pt in array) {
                            myG.DrawEllipse(myPen2, pt.X - num2, pt.Y - num2, num2 * 2, num2 * 2);
                        }
                    }
                    // Mode 9 fills with the brush of the creating ID's layer, with an optional
                    // outline taken from a second layer s_外枠ID.
                    if (s_form_背景塗潰し.s_表示 == 9) {
                        myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[Program.SET_INP_MANAGE_POS(s_form_背景塗潰し.s_作成ID)];
                        if (s_form_背景塗潰し.s_外枠付き && s_form_背景塗潰し.s_外枠ID != "") {
                            myINP_MANAGE2 = (Program.INP_MANAGE)myL.al_ID[Program.SET_INP_MANAGE_POS(s_form_背景塗潰し.s_外枠ID)];
                            // The layer with the larger ATTR[9] is drawn second. If the fill's
                            // ATTR[9] is 5 and the outline's 3, the outline goes first and the
                            // fill covers it.
                            if (myINP_MANAGE.ATTR[9] > myINP_MANAGE2.ATTR[9]) {
                                limit_out(s_form_背景塗潰し.s_apt, myG, rectangle, myINP_MANAGE2.pen1, myINP_MANAGE2.pen);
                                limit_out(s_form_背景塗潰し.s_apt, myG, rectangle, myINP_MANAGE.brush);
                            } else {
                                limit_out(s_form_背景塗潰し.s_apt, myG, rectangle, myINP_MANAGE.brush);
                                limit_out(s_form_背景塗潰し.s_apt, myG, rectangle, myINP_MANAGE2.pen1, myINP_MANAGE2.pen);
                            }
                        } else {
                            limit_out(s_form_背景塗潰し.s_apt, myG, rectangle, myINP_MANAGE.brush);
                        }
                    }
                }
                // In print-image mode the thumbnail gallery starts just inside the top-left margin
                // instead of at the box origin.
                if (myL.b_印刷イメージ && myL.st_PrinterName != "") {
                    thumbPos = new Point(myL.iw_left + 1, myL.iw_top + 1);
                }
                // al_表示順 and each record's visibility are rebuilt only when the visible range hani
                // differs from the one used last time (rect_画面). Otherwise the record-index lists
                // from the previous rebuild are drawn again as they are.
                if (!myL.rect_画面.Same(myL.hani)) {
                    myL.rect_画面.Copy(myL.hani);
                    myL.al_表示順.Clear();
                    // Background layers are listed only when background data is not hidden, and
                    // only if CheckDispID accepts them or b_全ID表示 is set.
                    if (!myL.b_都市別データ非表示) {
                        for (num = 0; num < myL.al_DISP_MANAGE.Count; num++) {
                            myDISP_MANAGE = (Program.DISP_MANAGE)myL.al_DISP_MANAGE[num];
                            // Each layer entry: INT[0] is the order key ATTR[9], INT[1] is 1 for
                            // background, INT[2] is the layer's index in al_DISP_MANAGE, and
                            // STR[0] its ID. Its al list collects visible record indexes later.
                            if (myL.b_全ID表示 || CheckDispID(myDISP_MANAGE.ATTR, myDISP_MANAGE.ID)) {
                                var myQUEUE2 = new Program.QUEUE();
                                myQUEUE2.INT[0] = myDISP_MANAGE.ATTR[9];
                                myQUEUE2.INT[1] = 1;
                                myQUEUE2.INT[2] = num;
                                myQUEUE2.STR[0] = myDISP_MANAGE.ID;
                                // Ordered insert by ascending key. The entry goes before the first
                                // existing entry with a larger key, or at the end, so equal keys
                                // keep their arrival order. With keys 1, 3, 5 a new key 3 lands
                                // between the 3 and the 5. Layers are drawn in this order, so
                                // larger keys end up on top.
                                if (myL.al_表示順.Count == 0) {
                                    myL.al_表示順.Add(myQUEUE2);
                                } else {
                                    for (num2 = 0; num2 < myL.al_表示順.Count; num2++) {
                                        myQUEUE = (Program.QUEUE)myL.al_表示順[num2];
                                        if (myQUEUE.INT[0] > myQUEUE2.INT[0]) {
                                            myL.al_表示順.Insert(num2, myQUEUE2);
                                            break;
                                        }
                                        if (num2 == myL.al_表示順.Count - 1) {
                                            myL.al_表示順.Add(myQUEUE2);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (!myL.b_入力データ非表示) {
                        str = "";
                        sepList.Clear();
                        // Base pattern filter: the PATTERN string of the al_PATTERN entry named
                        // st_BASE_PATTERN is split into layer IDs. An unknown name or an empty
                        // pattern leaves sepList empty, which disables the filter.
                        if (myL.st_BASE_PATTERN != "") {
                            for (num = 0; num < myL.al_PATTERN.Count; num++) {
                                myDISP_PATTERN = (Program.DISP_PATTERN)myL.al_PATTERN[num];
                                if (myL.st_BASE_PATTERN == myDISP_PATTERN.NAME) {
                                    str = myDISP_PATTERN.PATTERN;
                                    break;
                                }
                            }
                            if (str != "") {
                                Program.Sep_String_to_Array(str, sepList);
                            }
                        }
                        for (num = 0; num < myL.al_ID.Count; num++) {
                            myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[num];
                            // With the filter active and b_全ID表示 off, input layers whose ID is not
                            // in the pattern list are left out.
                            if (!myL.b_全ID表示 && sepList.Count > 0) {
                                num2 = 0;
                                foreach (string patternID in sepList) {
                                    if (patternID == myINP_MANAGE.ID) {
                                        num2 = 1;
                                        break;
                                    }
                                }
                                if (num2 == 0) {
                                    continue;
                                }
                            }
                            // A layer qualifies if CheckInpID accepts it, all IDs are shown, or
                            // ATTR[10] is non-zero.
                            if (CheckInpID(myINP_MANAGE) || myL.b_全ID表示 || myINP_MANAGE.ATTR[10] != 0) {
                                // With ATTR[10] equal to 1 the layer also needs ATTR[0] equal to
                                // 1, or an al_EXCEL表示 reference whose st_参照ID names it.
                                if (myINP_MANAGE.ATTR[10] == 1) {
                                    num2 = 0;
                                    if (myINP_MANAGE.ATTR[0] == 1) {
                                        num2 = 1;
                                    }
                                    if (myL.al_EXCEL表示.Count > 0) {
                                        foreach (Program.参照 参照 in myL.al_EXCEL表示) {
                                            if (参照.st_参照ID == myINP_MANAGE.ID) {
                                                num2 = 1;
                                                break;
                                            }
                                        }
                                    }
                                    if (num2 == 0) {
                                        continue;
                                    }
                                }
                                // Same entry layout as for background layers, except that INT[1]
                                // is 2 for an input layer and INT[2] is the layer's index in
                                // al_ID.
                                var myQUEUE3 = new Program.QUEUE();
                                myQUEUE3.INT[0] = myINP_MANAGE.ATTR[9];
                                myQUEUE3.INT[1] = 2;
                                myQUEUE3.INT[2] = num;
                                myQUEUE3.STR[0] = myINP_MANAGE.ID;
                                if (myL.al_表示順.Count == 0) {
                                    myL.al_表示順.Add(myQUEUE3);
                                } else {
                                    for (num2 = 0; num2 < myL.al_表示順.Count; num2++) {
                                        myQUEUE = (Program.QUEUE)myL.al_表示順[num2];
                                        if (myQUEUE.INT[0] > myQUEUE3.INT[0]) {
                                            myL.al_表示順.Insert(num2, myQUEUE3);
                                            break;
                                        }
                                        if (num2 == myL.al_表示順.Count - 1) {
                                            myL.al_表示順.Add(myQUEUE3);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Back-links from each layer to its position in al_表示順, or -1 when the layer
                    // is absent or its data is hidden. They can only be set after all inserts,
                    // because each insert shifts the positions after it.
                    for (num = 0; num < myL.al_DISP_MANAGE.Count; num++) {
                        myDISP_MANAGE = (Program.DISP_MANAGE)myL.al_DISP_MANAGE[num];
                        myDISP_MANAGE.i_表示順位置 = -1;
                        if (!myL.b_都市別データ非表示) {
                            for (num2 = 0; num2 < myL.al_表示順.Count; num2++) {
                                myQUEUE = (Program.QUEUE)myL.al_表示順[num2];
                                if (myQUEUE.INT[1] == 1 && myQUEUE.INT[2] == num) {
                                    myDISP_MANAGE.i_表示順位置 = num2;
                                    break;
                                }
                            }
                        }
                    }
                    // The same back-links for input layers, matched on INT[1] 2.
                    for (num = 0; num < myL.al_ID.Count; num++) {
                        myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[num];
                        myINP_MANAGE.i_表示順位置 = -1;
                        if (!myL.b_入力データ非表示) {
                            for (num2 = 0; num2 < myL.al_表示順.Count; num2++) {
                                myQUEUE = (Program.QUEUE)myL.al_表示順[num2];
                                if (myQUEUE.INT[1] == 2 && myQUEUE.INT[2] == num) {
                                    myINP_MANAGE.i_表示順位置 = num2;
                                    break;
                                }
                            }
                        }
                    }
                    // Visibility pass over background records, skipped when no layer is listed.
                    // Each record loses its selection unless Esc is held, and Isin is cleared.
                    // Records with a layer get their screen anchor kiten and a zero-size rect
                    // there.
                    if (myL.al_表示順.Count != 0) {
                        for (num = 0; num < myL.al_DISP.Count; num++) {
                            myDISP_DATA = (Program.DISP_DATA)myL.al_DISP[num];
                            if (!s_key_Esc) {
                                myDISP_DATA.bSelect = false;
                            }
                            myDISP_DATA.Isin = false;
                            if (myDISP_DATA.manage_pos != -1) {
                                Program.CALC_座標変換(ref myDISP_DATA.kiten, myDISP_DATA.KEIDO.BYO10000, myDISP_DATA.IDO.BYO10000);
                                myDISP_DATA.rect = new Rectangle(myDISP_DATA.kiten.X, myDISP_DATA.kiten.Y, 0, 0);
                                // The data_class codes map to fixed positions (CM 0 through Y2
                                // 15), so al_DISP_MANAGE must hold its layers in exactly that
                                // order.
                                switch (myDISP_DATA.data_class) {
                                case "DD":
                                    num2 = 1;
                                    break;
                                case "DK":
                                    num2 = 2;
                                    break;
                                case "GK":
                                    num2 = 3;
                                    break;
                                case "JK":
                                    num2 = 4;
                                    break;
                                case "KK":
                                    num2 = 5;
                                    break;
                                case "SK":
                                    num2 = 7;
                                    break;
                                case "TK":
                                    num2 = 8;
                                    break;
                                case "TO":
                                    num2 = 9;
                                    break;
                                case "X1":
                                    num2 = 10;
                                    break;
                                case "X2":
                                    num2 = 11;
                                    break;
                                case "X3":
                                    num2 = 12;
                                    break;
                                case "X4":
                                    num2 = 13;
                                    break;
                                case "CM":
                                    num2 = 0;
                                    break;
                                case "KO":
                                    num2 = 6;
                                    break;
                                case "Y1":
                                    num2 = 14;
                                    break;
                                case "Y2":
                                    num2 = 15;
                                    break;
                                }
                                // A record is considered only if its layer is listed; myQUEUE
                                // becomes that layer's entry, whose al collects the record's
                                // index.
                                myDISP_MANAGE = (Program.DISP_MANAGE)myL.al_DISP_MANAGE[num2];
                                if (myDISP_MANAGE.i_表示順位置 != -1) {
                                    myQUEUE = (Program.QUEUE)myL.al_表示順[myDISP_MANAGE.i_表示順位置];
                                    // Layer scale window: ATTR[6] is a minimum and ATTR[7] a
                                    // maximum for i_scale, with 0 meaning no bound. With ATTR[6]
                                    // 5000 and ATTR[7] 0 the layer shows at scale 5000 and above.
                                    if (myDISP_MANAGE.ATTR[6] == 0 || myL.i_scale >= myDISP_MANAGE.ATTR[6]) {
                                        if (myDISP_MANAGE.ATTR[7] == 0 || myL.i_scale <= myDISP_MANAGE.ATTR[7]) {
                                            alpha = 0;
                                            timeINP_DATA.T1.BYO = myDISP_DATA.T1.BYO;
                                            timeINP_DATA.T2.BYO = myDISP_DATA.T2.BYO;
                                            timeINP_DATA.T3.BYO = myDISP_DATA.T3.BYO;
                                            timeINP_DATA.T4.BYO = myDISP_DATA.T4.BYO;
                                            // Time filter. With s_time 5 and s_contain off, the
                                            // s_begin/s_end range applies: neither set uses mode 2
                                            // at T_CENTER, only the end uses mode 3, and only the
                                            // begin uses mode 4. With both set, the largest of
                                            // mode 1 at begin, mode 1 at end and mode 5 at begin
                                            // wins. Any other s_time makes one time_judge call
                                            // with that mode at T_CENTER.
                                            if (s_time == 5 && !s_contain) {
                                                if (s_begin.BYO == 0L && s_end.BYO == 0L) {
                                                    alpha = time_judge(timeINP_DATA, 2, myL.T_CENTER.BYO);
                                                } else if (s_begin.BYO == 0L) {
                                                    alpha = time_judge(timeINP_DATA, 3, s_end.BYO);
                                                } else if (s_end.BYO == 0L) {
                                                    alpha = time_judge(timeINP_DATA, 4, s_begin.BYO);
                                                } else {
                                                    alpha = time_judge(timeINP_DATA, 1, s_begin.BYO);
                                                    alpha2 = time_judge(timeINP_DATA, 1, s_end.BYO);
                                                    if (alpha2 > alpha) {
                                                        alpha = alpha2;
                                                    }
                                                    alpha2 = time_judge(timeINP_DATA, 5, s_begin.BYO);
                                                    if (alpha2 > alpha) {
                                                        alpha = alpha2;
                                                    }
                                                }
                                            } else {
                                                alpha = time_judge(timeINP_DATA, s_time, myL.T_CENTER.BYO);
                                            }
                                            // The rating is stored on the record, and the drawing
                                            // pass uses it to choose between full and half-alpha
                                            // tools.
                                            myDISP_DATA.alpha = alpha;
                                            if (myDISP_DATA.alpha != 0) {
                                                // Text backgrounds: rect is widened to the widest
                                                // line of the first name, measured in the 8-point
                                                // font, and grows by the last line's height times
                                                // the line count. The record is listed if rect then
                                                // touches the box.
                                                if (Program.IS_TEXT(myDISP_DATA.data_class)) {
                                                    if (myDISP_DATA.al_name.Count != 0) {
                                                        myTEXT = (Program.TEXT)myDISP_DATA.al_name[0];
                                                        if (!(myTEXT.VALUE == "")) {
                                                            str = myTEXT.VALUE;
                                                            if (str == "") {
                                                                str = "Ｍ";
                                                            }
                                                            Program.Sep_String(str, sepList);
                                                            foreach (string sepStr in sepList) {
                                                                sizeQUEUE = new Program.QUEUE();
                                                                Program.Calc_Size(myG, sepStr, myFont2, ref sizeQUEUE.TEXT, ref sizeQUEUE.REAL, ref sizeQUEUE.INT[0]);
                                                                if (myDISP_DATA.rect.Width < (int)sizeQUEUE.TEXT.Width) {
                                                                    myDISP_DATA.rect.Width = (int)sizeQUEUE.TEXT.Width;
                                                                }
                                                            }
                                                            myDISP_DATA.rect.Height += (int)sizeQUEUE.REAL.Height * sepList.Count;
                                                            // Bottom − Location.Y equals Height and Top −
                                                            // Location.Y equals 0, and likewise on X. So this is
                                                            // an inclusive overlap test of rect against (0,
                                                            // 0)–(Width, Height) in picture-box coordinates.
                                                            if (画面PB.Bottom - 画面PB.Location.Y >= myDISP_DATA.rect.Top && 画面PB.Top - 画面PB.Location.Y <= myDISP_DATA.rect.Bottom && 画面PB.Left - 画面PB.Location.X <= myDISP_DATA.rect.Right && 画面PB.Right - 画面PB.Location.X >= myDISP_DATA.rect.Left) {
                                                                myQUEUE.al.Add(num);
                                                            }
                                                        }
                                                    }
                                                } else if (myDISP_DATA.al_pos.Count != 0) {
                                                    // Shape backgrounds: the first pos_cnt points are
                                                    // converted and thinned into apt, which the drawing
                                                    // pass reuses as it is. Program.DATA_HANI grows rect
                                                    // around each point before the same overlap test.
                                                    array3 = new Point[myDISP_DATA.pos_cnt];
                                                    for (num2 = 0; num2 < myDISP_DATA.pos_cnt; num2++) {
                                                        Program.CALC_座標変換(ref array3[num2], (Program.ITI)myDISP_DATA.al_pos[num2]);
                                                    }
                                                    myDISP_DATA.apt = Program.THINS_OUT(array3);
                                                    for (num2 = 0; num2 < myDISP_DATA.apt.Length; num2++) {
                                                        Program.DATA_HANI(ref myDISP_DATA.rect, myDISP_DATA.apt[num2]);
                                                    }
                                                    if (画面PB.Bottom - 画面PB.Location.Y >= myDISP_DATA.rect.Top && 画面PB.Top - 画面PB.Location.Y <= myDISP_DATA.rect.Bottom && 画面PB.Left - 画面PB.Location.X <= myDISP_DATA.rect.Right && 画面PB.Right - 画面PB.Location.X >= myDISP_DATA.rect.Left) {
                                                        myQUEUE.al.Add(num);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Visibility pass over input records. Each record's layer comes from its
                        // data_class through SET_INP_MANAGE_POS.
                        for (num = 0; num < myL.al_DATA.Count; num++) {
                            myINP_DATA = (Program.INP_DATA)myL.al_DATA[num];
                            if (!s_key_Esc) {
                                myINP_DATA.bSelect = false;
                            }
                            myINP_DATA.Isin = false;
                            if (myINP_DATA.manage_pos != -1) {
                                num2 = Program.SET_INP_MANAGE_POS(myINP_DATA.data_class);
                                if (num2 != -1) {
                                    myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[num2];
                                    if (myINP_MANAGE.i_表示順位置 != -1) {
                                        myQUEUE = (Program.QUEUE)myL.al_表示順[myINP_MANAGE.i_表示順位置];
                                        // An input record qualifies only when it belongs to 処理町内会
                                        // (if one is set), its layer's scale window admits i_scale
                                        // and its time rating is non-zero.
                                        if (myL.処理町内会 == null || myINP_DATA.オーナ == myL.処理町内会.コード) {
                                            if (myINP_MANAGE.ATTR[6] == 0 || myL.i_scale >= myINP_MANAGE.ATTR[6]) {
                                                if (myINP_MANAGE.ATTR[7] == 0 || myL.i_scale <= myINP_MANAGE.ATTR[7]) {
                                                    alpha = 0;
                                                    if (s_time == 5 && !s_contain) {
                                                        if (s_begin.BYO == 0L && s_end.BYO == 0L) {
                                                            alpha = time_judge(myINP_DATA, 2, myL.T_CENTER.BYO);
                                                        } else if (s_begin.BYO == 0L) {
                                                            alpha = time_judge(myINP_DATA, 3, s_end.BYO);
                                                        } else if (s_end.BYO == 0L) {
                                                            alpha = time_judge(myINP_DATA, 4, s_begin.BYO);
                                                        } else {
                                                            alpha = time_judge(myINP_DATA, 1, s_begin.BYO);
                                                            alpha2 = time_judge(myINP_DATA, 1, s_end.BYO);
                                                            if (alpha2 > alpha) {
                                                                alpha = alpha2;
                                                            }
                                                            alpha2 = time_judge(myINP_DATA, 5, s_begin.BYO);
                                                            if (alpha2 > alpha) {
                                                                alpha = alpha2;
                                                            }
                                                        }
                                                    } else {
                                                        alpha = time_judge(myINP_DATA, s_time, myL.T_CENTER.BYO);
                                                    }
                                                    // A record rated 0 is skipped without touching its
                                                    // open windows, and its kiten and rect keep the
                                                    // values from an earlier draw.
                                                    myINP_DATA.alpha = alpha;
                                                    if (myINP_DATA.alpha == 0) {
                                                        continue;
                                                    }
                                                    // kiten and a zero-size rect are recomputed only for
                                                    // records that get this far.
                                                    Program.CALC_座標変換(ref myINP_DATA.kiten, myINP_DATA.KEIDO.BYO10000, myINP_DATA.IDO.BYO10000);
                                                    myINP_DATA.rect.Location = new Point(myINP_DATA.kiten.X, myINP_DATA.kiten.Y);
                                                    myINP_DATA.rect.Width = myINP_DATA.rect.Height = 0;
                                                    var outOfScale = false;
                                                    // For records other than B1, 文字範囲 is cleared. It is
                                                    // rebuilt by Program.Set_入力文字データ表示範囲 only when det's
                                                    // own scale window admits i_scale; that window is
                                                    // ignored when det.alpha is -1.
                                                    if (myINP_DATA.w_attr != "B1") {
                                                        myINP_DATA.文字範囲 = null;
                                                        // A record outside det's scale window is neither
                                                        // measured nor listed, and drops through to the
                                                        // window cleanup below.
                                                        outOfScale = myINP_DATA.det.alpha != -1 && (myINP_DATA.det.min_scale != 0 && myL.i_scale < myINP_DATA.det.min_scale || myINP_DATA.det.max_scale != 0 && myL.i_scale > myINP_DATA.det.max_scale);
                                                        if (!outOfScale) {
                                                            Program.Set_入力文字データ表示範囲(myINP_DATA, myG);
                                                        }
                                                    }
                                                    // Every point is converted and folded into rect, so
                                                    // the overlap test covers the whole shape, not just
                                                    // its anchor.
                                                    if (!outOfScale) {
                                                        for (num2 = 0; num2 < myINP_DATA.al_pos.Count; num2++) {
                                                            Program.CALC_座標変換(ref point, (Program.ITI)myINP_DATA.al_pos[num2]);
                                                            Program.DATA_HANI(ref myINP_DATA.rect, point);
                                                        }
                                                        if (画面PB.Bottom - 画面PB.Location.Y >= myINP_DATA.rect.Top && 画面PB.Top - 画面PB.Location.Y <= myINP_DATA.rect.Bottom && 画面PB.Left - 画面PB.Location.X <= myINP_DATA.rect.Right && 画面PB.Right - 画面PB.Location.X >= myINP_DATA.rect.Left) {
                                                            myQUEUE.al.Add(num);
                                                        }
                                                        // Records that pass the scale checks skip the
                                                        // cleanup below, whether or not they overlap the
                                                        // box.
                                                        continue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Records that fail the owner, layer-scale or det-scale checks
                                    // close any open picture or data-change window, so those
                                    // windows do not stay open for a record that is not drawn.
                                    if (myINP_DATA.form_画像表示 != null) {
                                        myINP_DATA.form_画像表示.Close();
                                    }
                                    if (myINP_DATA.form_データ変更 != null) {
                                        myINP_DATA.form_データ変更.Close();
                                    }
                                }
                            }
                        }
                    }
                }
                // Thumbnails and change entries are rebuilt on every draw, whether or not the
                // layer list was rebuilt.
                al_image.Clear();
                myL.al_CHANGE.Clear();
                // Drawing pass: layers are painted in al_表示順 order, later ones on top. A layer
                // with no visible records is skipped.
                foreach (Program.QUEUE myQUEUE4 in myL.al_表示順) {
                    if (myQUEUE4.al.Count == 0) {
                        continue;
                    }
                    // Background layer: each listed record is drawn with the tools cached on its
                    // layer.
                    if (myQUEUE4.INT[1] == 1) {
                        foreach (int dispPos in myQUEUE4.al) {
                            myDISP_DATA = (Program.DISP_DATA)myL.al_DISP[dispPos];
                            myDISP_MANAGE = (Program.DISP_MANAGE)myL.al_DISP_MANAGE[myQUEUE4.INT[2]];
                            // px, py later hold the screen position of the record's edited copy,
                            // and px2, py2 that of its moved preview; all four are reset for each
                            // record.
                            py2 = py = px2 = px = 0f;
                            if (!s_key_Esc) {
                                myDISP_DATA.bSelect = false;
                            }
                            myDISP_DATA.Isin = false;
                            changed = 0;
                            // When this record is the one open in the background edit form, px, py
                            // take the screen position of the form's copy; this is used when the
                            // two differ.
                            if (s_haikei_pos == dispPos) {
                                Program.CALC_座標変換(ref px, ref py, s_form_背景変更.s_disp.KEIDO.BYO10000, s_form_背景変更.s_disp.IDO.BYO10000);
                            }
                            // A bInquery record sets the crosshair through its anchor; the
                            // horizontal line runs to the panel X plus the box width. A later
                            // bInquery record overwrites an earlier one.
                            if (myDISP_DATA.bInquery) {
                                hCross[0] = new Point(0, myDISP_DATA.kiten.Y);
                                hCross[1] = new Point(画面P.Location.X + 画面PB.Width, myDISP_DATA.kiten.Y);
                                vCross[0] = new Point(myDISP_DATA.kiten.X, 0);
                                vCross[1] = new Point(myDISP_DATA.kiten.X, 画面P.Location.Y + 画面PB.Height);
                            }
                            // Inside test for the move form when backgrounds are its target
                            // (s_入力_背景 1) and the closed polygon has more than three entries. The
                            // RectAtan2 values over every edge are summed and divided by π.
                            if (s_form_移動 != null && s_入力_背景 == 1 && positions.Count > 3) {
                                angle = 0.0;
                                for (num2 = 0; num2 < positions.Count - 1; num2++) {
                                    angle += Program.RectAtan2(myDISP_DATA.KEIDO.BYO10000, myDISP_DATA.IDO.BYO10000, (Program.ITI)positions[num2], (Program.ITI)positions[num2 + 1]);
                                }
                                // A rounded magnitude of 2, that is a sum near ±2π, marks the
                                // record as inside and therefore moving. A sum near 0 leaves it
                                // outside.
                                if ((int)Math.Round(Math.Abs(angle / 3.1415926535897931)) == 2) {
                                    myDISP_DATA.Isin = true;
                                }
                            }
                            // The position-change form, when its s_入力 is false and its s_pos names
                            // this record, also marks it as moving.
                            if (s_form_位置変更 != null && !s_form_位置変更.s_入力 && s_form_位置変更.s_pos == dispPos) {
                                myDISP_DATA.Isin = true;
                            }
                            // Text background: a moving record is drawn in red at its anchor
                            // shifted by s_X_shift and s_Y_shift.
                            if (Program.IS_TEXT(myDISP_DATA.data_class)) {
                                myTEXT = (Program.TEXT)myDISP_DATA.al_name[0];
                                if (myDISP_DATA.Isin) {
                                    Program.CALC_座標変換(ref myDISP_DATA.kiten_2, myDISP_DATA.KEIDO.BYO10000 + s_X_shift, myDISP_DATA.IDO.BYO10000 + s_Y_shift);
                                    myTEXT = (Program.TEXT)myDISP_DATA.al_name[0];
                                    myG.DrawString(myTEXT.VALUE, myDISP_MANAGE.Font, myBrush, myDISP_DATA.kiten_2.X, myDISP_DATA.kiten_2.Y);
                                }
                                // The original stays visible unless it is moving without copy
                                // (s_複写 off).
                                if (!myDISP_DATA.Isin || (myDISP_DATA.Isin && s_複写)) {
                                    myTEXT = (Program.TEXT)myDISP_DATA.al_name[0];
                                    // For the record under background edit, changed is set if the
                                    // form's copy has no text, a different anchor or a different
                                    // first text.
                                    if (dispPos == s_haikei_pos) {
                                        changed = 0;
                                        if (s_form_背景変更.s_disp.al_name.Count == 0) {
                                            changed = 1;
                                        } else {
                                            myTEXT2 = (Program.TEXT)s_form_背景変更.s_disp.al_name[0];
                                            if (myDISP_DATA.KEIDO.BYO10000 != s_form_背景変更.s_disp.KEIDO.BYO10000 || myDISP_DATA.IDO.BYO10000 != s_form_背景変更.s_disp.IDO.BYO10000) {
                                                changed = 1;
                                            }
                                            if (myTEXT.VALUE != myTEXT2.VALUE) {
                                                changed = 1;
                                            }
                                        }
                                        // Unchanged, the text is drawn red in place. Changed, the
                                        // original turns grey and the copy's text is drawn red at
                                        // px, py.
                                        if (changed == 0) {
                                            myG.DrawString(myTEXT.VALUE, myDISP_MANAGE.Font, myBrush, myDISP_DATA.kiten.X, myDISP_DATA.kiten.Y);
                                        } else {
                                            myG.DrawString(myTEXT.VALUE, myDISP_MANAGE.Font, myBrush4, myDISP_DATA.kiten.X, myDISP_DATA.kiten.Y);
                                            if (s_form_背景変更.s_disp.al_name.Count != 0) {
                                                myG.DrawString(myTEXT2.VALUE, myDISP_MANAGE.Font, myBrush, px, py);
                                            }
                                        }
                                    } else if (s_form_テキスト変更 != null && !s_form_テキスト変更.s_入力 && s_form_テキスト変更.s_pos == dispPos) {
                                        // A pending text change for this background from the
                                        // テキスト変更 form is drawn in red in place of the stored text.
                                        myG.DrawString(((Program.TEXT)s_form_テキスト変更.s_al[0]).VALUE, myDISP_MANAGE.Font, myBrush, myDISP_DATA.kiten.X, myDISP_DATA.kiten.Y);
                                    } else {
                                        // Normal text uses the copy colour for copied records and
                                        // the layer brush otherwise. Program.Set_背景文字データ表示範囲 then
                                        // records the text area from this draw.
                                        if (myDISP_DATA.b_IsCopy) {
                                            myG.DrawString(myTEXT.VALUE, myDISP_MANAGE.Font, myBrush7, myDISP_DATA.kiten.X, myDISP_DATA.kiten.Y);
                                        } else {
                                            myG.DrawString(myTEXT.VALUE, myDISP_MANAGE.Font, myDISP_MANAGE.brush, myDISP_DATA.kiten.X, myDISP_DATA.kiten.Y);
                                        }
                                        Program.Set_背景文字データ表示範囲(myDISP_DATA, myG, myDISP_MANAGE.Font);
                                    }
                                }
                            } else {
                                // Shape under background edit: changed is set when the point
                                // counts differ or any point's ido or keido differs, stopping at
                                // the first difference. The form's s_apt is cleared here and set
                                // again below only once the edit is finished.
                                if (s_haikei_pos == dispPos) {
                                    s_form_背景変更.s_apt = null;
                                    if (myDISP_DATA.al_pos.Count != s_form_背景変更.s_disp.al_pos.Count) {
                                        changed = 1;
                                    }
                                    if (changed == 0) {
                                        for (num2 = 0; num2 < myDISP_DATA.al_pos.Count; num2++) {
                                            myITI = (Program.ITI)myDISP_DATA.al_pos[num2];
                                            myITI2 = (Program.ITI)s_form_背景変更.s_disp.al_pos[num2];
                                            if (myITI.ido != myITI2.ido || myITI.keido != myITI2.keido) {
                                                changed = 1;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Moving preview: points are shifted by s_X_shift and s_Y_shift,
                                // converted, thinned, and stroked with movePen.
                                if (myDISP_DATA.Isin) {
                                    Program.CALC_座標変換(ref myDISP_DATA.kiten_2, myDISP_DATA.KEIDO.BYO10000 + s_X_shift, myDISP_DATA.IDO.BYO10000 + s_Y_shift);
                                    px2 = myDISP_DATA.kiten_2.X;
                                    py2 = myDISP_DATA.kiten_2.Y;
                                    array4 = new Point[myDISP_DATA.al_pos.Count];
                                    for (num = 0; num < myDISP_DATA.pos_cnt; num++) {
                                        Program.CALC_座標変換(ref array4[num], ((Program.ITI)myDISP_DATA.al_pos[num]).keido + s_X_shift, ((Program.ITI)myDISP_DATA.al_pos[num]).ido + s_Y_shift);
                                    }
                                    array2 = Program.THINS_OUT(array4);
                                    array4 = null;
                                    // movePen is plain red unless the position-change form is
                                    // open, in which case it takes that form's colour and width.
                                    movePen = new Pen(Color.Red);
                                    if (s_form_位置変更 != null) {
                                        movePen = new Pen(myL.c_位置変更色, myL.i_位置変更線幅);
                                    }
                                    if (array2.Length == 1) {
                                        // A single moved point is drawn only when neither
                                        // coordinate is negative.
                                        if (array2[0].X >= 0 && array2[0].Y >= 0) {
                                            myG.DrawRectangle(movePen, array2[0].X, array2[0].Y, 1, 1);
                                        }
                                    } else {
                                        // Only the classes listed here are stroked, so multi-point
                                        // CM, KO, Y1 and Y2 records draw no moving preview.
                                        switch (myDISP_DATA.data_class) {
                                        case "DD":
                                        case "DK":
                                        case "GK":
                                        case "JK":
                                        case "KK":
                                        case "SK":
                                        case "TK":
                                        case "TO":
                                        case "X1":
                                        case "X2":
                                        case "X3":
                                        case "X4":
                                            myG.DrawLines(movePen, array2);
                                            break;
                                        }
                                    }
                                }
                                // Selected records are outlined in magenta and their anchor is
                                // queued for a ring. The continue then skips normal drawing, the
                                // edit overlays, the maintenance dots and the alignment marker for
                                // them.
                                if (myDISP_DATA.bSelect) {
                                    if (myDISP_DATA.apt.Length == 1) {
                                        if (myDISP_DATA.apt[0].X >= 0 && myDISP_DATA.apt[0].Y >= 0) {
                                            myG.DrawRectangle(magenta_rectCrossPen, myDISP_DATA.apt[0].X, myDISP_DATA.apt[0].Y, 1, 1);
                                        }
                                    } else {
                                        myG.DrawLines(magenta_rectCrossPen, myDISP_DATA.apt);
                                    }
                                    predictQUEUE = new Program.QUEUE();
                                    predicts.Add(predictQUEUE);
                                    predictQUEUE.INT[0] = myDISP_DATA.kiten.X;
                                    predictQUEUE.INT[1] = myDISP_DATA.kiten.Y;
                                    continue;
                                }
                                if (!myDISP_DATA.Isin || (myDISP_DATA.Isin && s_複写)) {
                                    // Pen choice: copied records get new pens in the copy colour
                                    // with the widths of the layer pens. Other records use the
                                    // layer's own pens, so changes made to those pens below stay
                                    // on the layer.
                                    if (myDISP_DATA.b_IsCopy) {
                                        redPen = new Pen(myBrush7, myDISP_MANAGE.pen.Width);
                                        red2Pen = new Pen(myBrush7, myDISP_MANAGE.pen_h.Width);
                                        red4Pen = new Pen(myBrush7, myDISP_MANAGE.pen1.Width);
                                        red3Pen = new Pen(myBrush7, myDISP_MANAGE.pen1_h.Width);
                                    } else {
                                        redPen = myDISP_MANAGE.pen;
                                        red2Pen = myDISP_MANAGE.pen_h;
                                        red4Pen = myDISP_MANAGE.pen1;
                                        red3Pen = myDISP_MANAGE.pen1_h;
                                    }
                                    // A one-point shape is a 1×1 square, drawn only when it lies
                                    // inside the box. The record under background edit is red if
                                    // unchanged and grey if changed; other records use pen1 at
                                    // alpha 255 and pen1_h otherwise.
                                    if (myDISP_DATA.apt.Length == 1) {
                                        if (myDISP_DATA.apt[0].X >= 0 && myDISP_DATA.apt[0].X <= 画面PB.Width && myDISP_DATA.apt[0].Y >= 0 && myDISP_DATA.apt[0].Y <= 画面PB.Height) {
                                            if (dispPos == s_haikei_pos) {
                                                if (changed == 0) {
                                                    myG.DrawRectangle(rectPen, myDISP_DATA.apt[0].X, myDISP_DATA.apt[0].Y, 1, 1);
                                                } else {
                                                    myG.DrawRectangle(gray_rectCrossPen, myDISP_DATA.apt[0].X, myDISP_DATA.apt[0].Y, 1, 1);
                                                }
                                            } else if (myDISP_DATA.alpha == 255) {
                                                myG.DrawRectangle(red4Pen, myDISP_DATA.apt[0].X, myDISP_DATA.apt[0].Y, 1, 1);
                                            } else {
                                                myG.DrawRectangle(red3Pen, myDISP_DATA.apt[0].X, myDISP_DATA.apt[0].Y, 1, 1);
                                            }
                                        }
                                    } else {
                                        // Multi-point shapes follow the same red/grey rule for the
                                        // record under edit, and use the layer pen or its
                                        // half-alpha variant for other records. CM, KO, Y1 and Y2
                                        // have no branch here and are not stroked.
                                        switch (myDISP_DATA.data_class) {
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
                                            if (dispPos == s_haikei_pos) {
                                                if (changed == 0) {
                                                    myG.DrawLines(rectPen, myDISP_DATA.apt);
                                                } else {
                                                    myG.DrawLines(gray_rectCrossPen, myDISP_DATA.apt);
                                                }
                                            } else if (myDISP_DATA.alpha == 255) {
                                                myG.DrawLines(redPen, myDISP_DATA.apt);
                                            } else {
                                                myG.DrawLines(red2Pen, myDISP_DATA.apt);
                                            }
                                            break;
                                        // TK lines at least 3 pixels wide are drawn as a cased
                                        // dashed line in three passes: full width in the layer
                                        // colour, a white core 2 pixels narrower, then 10-on,
                                        // 10-off dashes in the layer colour at the narrower width.
                                        // A width of 5 gives a 5-pixel line, a 3-pixel white core
                                        // and 3-pixel dashes.
                                        case "TK":
                                            if (myDISP_MANAGE.ATTR[5] >= 3) {
                                                if (dispPos == s_haikei_pos) {
                                                    if (changed == 0) {
                                                        myG.DrawLines(rectPen, myDISP_DATA.apt);
                                                    } else {
                                                        myG.DrawLines(gray_rectCrossPen, myDISP_DATA.apt);
                                                    }
                                                } else if (myDISP_DATA.alpha == 255) {
                                                    myG.DrawLines(redPen, myDISP_DATA.apt);
                                                    // The pen is normally the layer's cached one, so
                                                    // after the passes its style and width are put back
                                                    // for the next record of the layer.
                                                    redPen.Width = myMyWhitePen.Width = myDISP_MANAGE.ATTR[5] - 2;
                                                    myG.DrawLines(myMyWhitePen, myDISP_DATA.apt);
                                                    redPen.DashStyle = DashStyle.Dash;
                                                    redPen.DashPattern = new float[] { 10f, 10f };
                                                    myG.DrawLines(redPen, myDISP_DATA.apt);
                                                    redPen.DashStyle = DashStyle.Solid;
                                                    redPen.Width = (float)myDISP_MANAGE.ATTR[5];
                                                } else {
                                                    myG.DrawLines(red2Pen, myDISP_DATA.apt);
                                                    red2Pen.Width = myMyWhitePen.Width = myDISP_MANAGE.ATTR[5] - 2;
                                                    myG.DrawLines(myMyWhitePen, myDISP_DATA.apt);
                                                    red2Pen.DashStyle = DashStyle.Dash;
                                                    red2Pen.DashPattern = new float[] { 10f, 10f };
                                                    myG.DrawLines(red2Pen, myDISP_DATA.apt);
                                                    red2Pen.DashStyle = DashStyle.Solid;
                                                    red2Pen.Width = (float)myDISP_MANAGE.ATTR[5];
                                                }
                                            } else if (dispPos == s_haikei_pos) {
                                                if (changed == 0) {
                                                    myG.DrawLines(rectPen, myDISP_DATA.apt);
                                                } else {
                                                    myG.DrawLines(gray_rectCrossPen, myDISP_DATA.apt);
                                                }
                                            } else if (myDISP_DATA.alpha == 255) {
                                                myG.DrawLines(redPen, myDISP_DATA.apt);
                                            } else {
                                                myG.DrawLines(red2Pen, myDISP_DATA.apt);
                                            }
                                            break;
                                        }
                                    }
                                }
                                // Changed shape under background edit: the edited points are drawn
                                // red over the grey original. Until entry is finished (s_line_end
                                // off), a faint segment runs from the last point to the mouse
                                // point ML2_point.
                                if (s_haikei_pos == dispPos && changed == 1 && s_form_背景変更.s_disp.al_pos.Count > 0) {
                                    array3 = new Point[s_form_背景変更.s_disp.al_pos.Count];
                                    for (num2 = 0; num2 < s_form_背景変更.s_disp.al_pos.Count; num2++) {
                                        Program.CALC_座標変換(ref array3[num2], (Program.ITI)s_form_背景変更.s_disp.al_pos[num2]);
                                    }
                                    array = Program.THINS_OUT(array3);
                                    array3 = null;
                                    if (array.Length == 1) {
                                        if (array[0].X >= 0 && array[0].Y >= 0) {
                                            myG.DrawRectangle(rectPen, array[0].X, array[0].Y, 1, 1);
                                        }
                                    } else {
                                        myG.DrawLines(rectPen, array);
                                    }
                                    if (!s_form_背景変更.s_line_end) {
                                        myG.DrawLine(semi_rectPen, array[array.Length - 1].X, array[array.Length - 1].Y, myL.ML2_point.X, myL.ML2_point.Y);
                                    }
                                }
                                // Once entry is finished, each edited vertex gets a ring of radius
                                // i_change_size, and the screen points are stored in the form's
                                // s_apt.
                                if (s_haikei_pos == dispPos && s_form_背景変更.s_disp.al_pos.Count > 0 && s_form_背景変更.s_line_end) {
                                    s_form_背景変更.s_apt = new Point[s_form_背景変更.s_disp.al_pos.Count];
                                    for (num2 = 0; num2 < s_form_背景変更.s_disp.al_pos.Count; num2++) {
                                        Program.CALC_座標変換(ref s_form_背景変更.s_apt[num2], (Program.ITI)s_form_背景変更.s_disp.al_pos[num2]);
                                    }
                                    num2 = myL.i_change_size;
                                    foreach (Point pt in s_form_背景変更.s_apt) {
                                        myG.DrawEllipse(rectPen, pt.X - num2, pt.Y - num2, num2 * 2, num2 * 2);
                                    }
                                }
                            }
                            // Maintenance markers (s_haikei_maint): the record under edit gets a
                            // red anchor dot when its anchor is unchanged, and otherwise a grey
                            // dot at the old position and a red dot at the new one.
                            if (s_haikei_maint) {
                                if (s_haikei_pos == dispPos) {
                                    if (myDISP_DATA.KEIDO.BYO10000 == s_form_背景変更.s_disp.KEIDO.BYO10000 && myDISP_DATA.IDO.BYO10000 == s_form_背景変更.s_disp.IDO.BYO10000) {
                                        myG.FillEllipse(myBrush, myDISP_DATA.kiten.X - myL.i_change_size, myDISP_DATA.kiten.Y - myL.i_change_size, myL.i_change_size * 2, myL.i_change_size * 2);
                                    } else {
                                        myG.FillEllipse(myBrush4, myDISP_DATA.kiten.X - myL.i_change_size, myDISP_DATA.kiten.Y - myL.i_change_size, myL.i_change_size * 2, myL.i_change_size * 2);
                                        myG.FillEllipse(myBrush, px - myL.i_change_size, py - myL.i_change_size, (float)(myL.i_change_size * 2), (float)(myL.i_change_size * 2));
                                    }
                                } else if (s_メニュー明細 == null || (s_メニュー明細 != null && s_メニュー明細.KIND == 12 && myDISP_DATA.data_class == s_メニュー明細.ID)) {
                                    // Other records get a dot in c_change_kiten_color, unless a
                                    // menu detail is active that is not KIND 12 for this class.
                                    solidBrush = new SolidBrush(myL.c_change_kiten_color);
                                    myG.FillEllipse(solidBrush, myDISP_DATA.kiten.X - myL.i_change_size, myDISP_DATA.kiten.Y - myL.i_change_size, myL.i_change_size * 2, myL.i_change_size * 2);
                                }
                            }
                            // Alignment form: b_整形 is set when a background selection entry
                            // (INT[0] 1) names this class, whatever its INT[3].
                            myDISP_DATA.b_整形 = false;
                            if (s_form_整列 != null) {
                                foreach (Program.QUEUE selQUEUE in s_form_整列.s_選択ID) {
                                    if (selQUEUE.INT[0] == 1 && !(selQUEUE.STR[0] != myDISP_DATA.data_class)) {
                                        // When that entry's INT[3] is 1, the anchor also gets a
                                        // dot: red if the record is among the targets in s_対象ID
                                        // (matched by データ番号), c_change_kiten_color otherwise.
                                        if (selQUEUE.INT[3] == 1) {
                                            num2 = 0;
                                            foreach (Program.QUEUE targetQUEUE in s_form_整列.s_対象ID) {
                                                if (targetQUEUE.INT[0] == 1 && targetQUEUE.INT[1] == myDISP_DATA.データ番号) {
                                                    num2 = 1;
                                                    break;
                                                }
                                            }
                                            if (num2 == 1) {
                                                solidBrush = myBrush;
                                            } else {
                                                solidBrush = new SolidBrush(myL.c_change_kiten_color);
                                            }
                                            myG.FillEllipse(solidBrush, myDISP_DATA.kiten.X - myL.i_change_size, myDISP_DATA.kiten.Y - myL.i_change_size, myL.i_change_size * 2, myL.i_change_size * 2);
                                        }
                                        myDISP_DATA.b_整形 = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Skips the input-record loop below, which serves only layers with INT[1]
                        // 2.
                        continue;
                    }
                    // Input layer: each listed record is drawn with its layer's cached tools.
                    foreach (int inpPos in myQUEUE4.al) {
                        myINP_DATA = (Program.INP_DATA)myL.al_DATA[inpPos];
                        myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[myQUEUE4.INT[2]];
                        // A record whose layer CheckInpID now rejects closes all five of its
                        // windows and is skipped.
                        if (!CheckInpID(myINP_MANAGE)) {
                            if (myINP_DATA.form_画像表示 != null) {
                                myINP_DATA.form_画像表示.Close();
                            }
                            if (myINP_DATA.form_データ変更 != null) {
                                myINP_DATA.form_データ変更.Close();
                            }
                            if (myINP_DATA.form_支援者表示 != null) {
                                myINP_DATA.form_支援者表示.Close();
                            }
                            if (myINP_DATA.form_対象者表示 != null) {
                                myINP_DATA.form_対象者表示.Close();
                            }
                            if (myINP_DATA.form_助け合いマップ照会 != null) {
                                myINP_DATA.form_助け合いマップ照会.Close();
                            }
                            continue;
                        }
                        // px, py start at the anchor and are advanced line by line as text is
                        // stacked; px2, py2 follow the moved copy.
                        py2 = py = px2 = px = 0f;
                        px = myINP_DATA.kiten.X;
                        py = myINP_DATA.kiten.Y;
                        if (!s_key_Esc) {
                            myINP_DATA.bSelect = false;
                        }
                        // under_Y and kiten_rect are reset. kiten_rect is set again only by icons
                        // and pictures, so other records keep an empty one.
                        myINP_DATA.Isin = false;
                        myINP_DATA.under_Y = 0;
                        myINP_DATA.kiten_rect = new Rectangle(0, 0, 0, 0);
                        changed = 0;
                        // Default text brush and pen; later steps replace them with the det
                        // colour, the layer brush or the edit colours.
                        solidBrush2 = new SolidBrush(Color.Black);
                        myPen = rectCrossPen;
                        // The record's own font, whose Size is also the default size for its icon
                        // or picture.
                        myFont2 = Program.Set_フォントアイコンサイズ(myINP_DATA);
                        // Same crosshair handling as for backgrounds, with lines spanning the
                        // picture box.
                        if (myINP_DATA.bInquery) {
                            hCross[0] = new Point(0, myINP_DATA.kiten.Y);
                            hCross[1] = new Point(画面PB.Width, myINP_DATA.kiten.Y);
                            vCross[0] = new Point(myINP_DATA.kiten.X, 0);
                            vCross[1] = new Point(myINP_DATA.kiten.X, 画面PB.Height);
                        }
                        // The same inside test as for backgrounds, applied when input records are
                        // the move form's target (s_入力_背景 0).
                        if (s_form_移動 != null && s_入力_背景 == 0 && positions.Count > 3) {
                            angle = 0.0;
                            for (num2 = 0; num2 < positions.Count - 1; num2++) {
                                angle += Program.RectAtan2(myINP_DATA.KEIDO.BYO10000, myINP_DATA.IDO.BYO10000, (Program.ITI)positions[num2], (Program.ITI)positions[num2 + 1]);
                            }
                            if ((int)Math.Round(Math.Abs(angle / 3.1415926535897931)) == 2) {
                                myINP_DATA.Isin = true;
                            }
                        }
                        // The position-change form, when its s_入力 is true and its s_pos names this
                        // record, also marks it as moving.
                        if (s_form_位置変更 != null && s_form_位置変更.s_入力 && s_form_位置変更.s_pos == inpPos) {
                            myINP_DATA.Isin = true;
                        }
                        // The moved anchor is computed once here and reused by the icon, text and
                        // picture drawing below.
                        if (myINP_DATA.Isin) {
                            Program.CALC_座標変換(ref myINP_DATA.kiten_2, myINP_DATA.KEIDO.BYO10000 + s_X_shift, myINP_DATA.IDO.BYO10000 + s_Y_shift);
                            px2 = myINP_DATA.kiten_2.X;
                            py2 = myINP_DATA.kiten_2.Y;
                        }
                        // Icon records (flag bit 4, w_attr not starting with C): the icon with the
                        // same no is looked up in al_ICON. The loop stops at the first larger no,
                        // so it depends on al_ICON being sorted by no.
                        if ((myINP_DATA.flag & 4) == 4 && myINP_DATA.w_attr.Substring(0, 1) != "C") {
                            iconSize = (int)myFont2.Size;
                            if (myINP_DATA.icon.image != null) {
                                foreach (Program.ICON myICON in myL.al_ICON) {
                                    if (myICON.no >= myINP_DATA.icon.no) {
                                        if (myICON.no > myINP_DATA.icon.no) {
                                            break;
                                        }
                                        // Either scale window, the ICON entry's or the record's
                                        // own, that excludes i_scale hides the icon by setting
                                        // iconSize to -1.
                                        if (myICON.min_scale != 0 && myL.i_scale < myICON.min_scale) {
                                            iconSize = -1;
                                            break;
                                        }
                                        if (myICON.max_scale != 0 && myL.i_scale > myICON.max_scale) {
                                            iconSize = -1;
                                            break;
                                        }
                                        // Size precedence: font size, then the ICON entry's
                                        // disp_size, then the record's icon.disp_size; the last
                                        // non-zero one wins.
                                        iconSize = (int)myFont2.Size;
                                        if (myICON.disp_size != 0) {
                                            iconSize = myICON.disp_size;
                                        }
                                        if (myINP_DATA.icon.disp_size != 0) {
                                            iconSize = myINP_DATA.icon.disp_size;
                                        }
                                        if (myINP_DATA.icon.min_scale != 0 && myL.i_scale < myINP_DATA.icon.min_scale) {
                                            iconSize = -1;
                                            break;
                                        }
                                        if (myINP_DATA.icon.max_scale != 0 && myL.i_scale > myINP_DATA.icon.max_scale) {
                                            iconSize = -1;
                                            break;
                                        }
                                        // The longer side gets iconSize and the other side keeps
                                        // the aspect ratio, with integer division. A 40×20 icon at
                                        // size 16 is drawn 16 wide and 8 high, centred on the
                                        // anchor.
                                        if (myINP_DATA.icon.image.Height > myINP_DATA.icon.image.Width) {
                                            num2 = iconSize;
                                            num3 = num2 * myINP_DATA.icon.image.Width / myINP_DATA.icon.image.Height;
                                        } else {
                                            num3 = iconSize;
                                            num2 = num3 * myINP_DATA.icon.image.Height / myINP_DATA.icon.image.Width;
                                        }
                                        // The moved copy is drawn at px2, py2. The original stays
                                        // unless it is moving without copy.
                                        if (myINP_DATA.Isin) {
                                            myG.DrawImage(myINP_DATA.icon.image, px2 - num3 / 2, py2 - num2 / 2, (float)num3, (float)num2);
                                        }
                                        if (!myINP_DATA.Isin || (myINP_DATA.Isin && s_複写)) {
                                            myG.DrawImage(myINP_DATA.icon.image, px - num3 / 2, py - num2 / 2, (float)num3, (float)num2);
                                        }
                                        // kiten_rect is the icon box at the original anchor, even
                                        // while moving. The 助け合い ring radius below is derived from
                                        // it.
                                        myINP_DATA.kiten_rect = new Rectangle((int)(px - num3 / 2), (int)(py - num2 / 2), num3, num2);
                                        break;
                                    }
                                }
                            }
                            // iconSize still 0 after the lookup means there is no usable size. A
                            // question mark followed by the icon number is drawn in the 20-point
                            // font, offset by half the font height.
                            if (iconSize == 0) {
                                height = myFont.GetHeight(myG);
                                if (myINP_DATA.Isin) {
                                    myG.DrawString("？" + Convert.ToString(myINP_DATA.icon.no), myFont, myBrush, px2 - height / 2f, py2 - height / 2f);
                                }
                                if (!myINP_DATA.Isin || (myINP_DATA.Isin && s_複写)) {
                                    myG.DrawString("？" + Convert.ToString(myINP_DATA.icon.no), myFont, myBrush, px - height / 2f, py - height / 2f);
                                }
                            }
                        }
                        // With a picture window open, a leader line joins the anchor to the
                        // window's position, converted to client coordinates by subtracting the
                        // form location, the border and the caption height.
                        if (myINP_DATA.form_画像表示 != null && myINP_DATA.file_name != null) {
                            myG.DrawLine(darkorchid_rectCrossPen, px, py, (float)(myINP_DATA.p_form_画像表示.X - Location.X), (float)(myINP_DATA.p_form_画像表示.Y - Location.Y - SystemInformation.FrameBorderSize.Width - SystemInformation.CaptionHeight));
                        }
                        // File records (B1) are drawn here only while neither their data-change
                        // window nor their picture window is open.
                        if (myINP_DATA.w_attr == "B1" && myINP_DATA.form_データ変更 == null && myINP_DATA.form_画像表示 == null) {
                            if (myINP_DATA.file_name == "") {
                                // flag | 251 equals 251 only when flag has no bit outside 251,
                                // that is when bit 4 and every bit above 128 are clear. flag 3
                                // shows the question mark; flag 4 does not.
                                if ((myINP_DATA.flag | 251) == 251) {
                                    height = myFont.GetHeight(myG);
                                    myG.DrawString("？", myFont, myBrush, px - height / 2f, py - height / 2f);
                                }
                            } else {
                                // The extension is taken without its dot, for Program.IS_画像拡張子.
                                str = Path.GetExtension(myINP_DATA.file_name).TrimStart('.');
                                // Non-picture files draw the image Program.SET_Extension_to_Image
                                // gives for the extension, with its longer side at the font size,
                                // at the moved anchor when the position-change form targets this
                                // record.
                                if (!Program.IS_画像拡張子(str)) {
                                    bitmap = Program.SET_Extension_to_Image(myINP_DATA.file_name);
                                    if (bitmap.Height > bitmap.Width) {
                                        num2 = (int)myFont2.Size;
                                        num3 = num2 * bitmap.Width / bitmap.Height;
                                    } else {
                                        num3 = (int)myFont2.Size;
                                        num2 = num3 * bitmap.Height / bitmap.Width;
                                    }
                                    if (s_form_位置変更 != null && s_form_位置変更.s_入力 && s_form_位置変更.s_pos == inpPos) {
                                        myG.DrawImage(bitmap, px2 - num3 / 2, py2 - num2 / 2, (float)num3, (float)num2);
                                    } else {
                                        myG.DrawImage(bitmap, px - num3 / 2, py - num2 / 2, (float)num3, (float)num2);
                                    }
                                    myINP_DATA.kiten_rect = new Rectangle((int)(px - num3 / 2), (int)(py - num2 / 2), num3, num2);
                                } else {
                                    // Picture files by i_image: 1 draws the picture itself at icon
                                    // size, 2 draws a small dot and opens a 画像表示 window for it, 3
                                    // adds a thumbnail to the side gallery.
                                    switch (myL.i_image) {
                                    case 1:
                                        // Copying into a new Bitmap inside using releases the
                                        // image loaded by Image.FromFile, which keeps its file
                                        // locked until it is disposed.
                                        using (var photo = Image.FromFile(myINP_DATA.file_name)) {
                                            bitmap = new Bitmap(photo);
                                        }
                                        if (bitmap.Height > bitmap.Width) {
                                            num2 = (int)myFont2.Size;
                                            num3 = num2 * bitmap.Width / bitmap.Height;
                                        } else {
                                            num3 = (int)myFont2.Size;
                                            num2 = num3 * bitmap.Height / bitmap.Width;
                                        }
                                        if (s_form_位置変更 != null && s_form_位置変更.s_入力 && s_form_位置変更.s_pos == inpPos) {
                                            myG.DrawImage(bitmap, px2 - num3 / 2, py2 - num2 / 2, (float)num3, (float)num2);
                                        } else {
                                            myG.DrawImage(bitmap, px - num3 / 2, py - num2 / 2, (float)num3, (float)num2);
                                            // 文字範囲 receives the picture's four corners in order:
                                            // top-left, top-right, bottom-right, bottom-left.
                                            myINP_DATA.文字範囲 = new Point[4];
                                            for (num4 = 0; num4 < 4; num4++) {
                                                myINP_DATA.文字範囲[num4] = new Point((int)(px - num3 / 2), (int)(py - num2 / 2));
                                            }
                                            myINP_DATA.文字範囲[1].X += num3;
                                            myINP_DATA.文字範囲[2].X += num3;
                                            myINP_DATA.文字範囲[2].Y += num2;
                                            myINP_DATA.文字範囲[3].Y += num2;
                                        }
                                        myINP_DATA.kiten_rect = new Rectangle((int)(px - num3 / 2), (int)(py - num2 / 2), num3, num2);
                                        bitmap.Dispose();
                                        break;
                                    case 2:
                                        myG.FillEllipse(myBrush5, px - 2f, py - 2f, 4f, 4f);
                                        // The window is created only once per record. Later draws
                                        // find it set and only draw the dot.
                                        if (myINP_DATA.form_画像表示 == null) {
                                            myINP_DATA.form_画像表示 = new 画像表示();
                                            myINP_DATA.form_画像表示.s_proc = 2;
                                            myINP_DATA.form_画像表示.s_pos = inpPos;
                                            myINP_DATA.form_画像表示.s_filename = myINP_DATA.file_name;
                                            myINP_DATA.form_画像表示.Show();
                                        }
                                        break;
                                    case 3:
                                        // The thumbnail is i_image_thumbnail_size wide and keeps
                                        // the aspect ratio: a 400×300 picture at size 100 gets
                                        // height 75.
                                        if (myINP_DATA.form_画像表示 == null) {
                                            myG.FillEllipse(myBrush5, px - 2f, py - 2f, 4f, 4f);
                                            myIMAGE = new Program.IMAGE();
                                            myIMAGE.pos = inpPos;
                                            myIMAGE.image = new Bitmap(Image.FromFile(myINP_DATA.file_name));
                                            num2 = myL.i_image_thumbnail_size * myIMAGE.image.Height / myIMAGE.image.Width;
                                            myIMAGE.myThumbnail = myIMAGE.image.GetThumbnailImage(myL.i_image_thumbnail_size, num2, null, IntPtr.Zero);
                                            // Column wrap: when the next thumbnail would reach
                                            // within 100 pixels of the bottom (of r_md in
                                            // print-image mode, of the form otherwise) and one is
                                            // already placed, a new column starts one thumbnail
                                            // width to the right, back at the top.
                                            if (myL.b_印刷イメージ && myL.st_PrinterName != "") {
                                                if (thumbPos.Y + num2 + 2 > myL.r_md.Height - 100 && al_image.Count != 0) {
                                                    thumbPos.X += myL.i_image_thumbnail_size;
                                                    thumbPos.Y = myL.iw_top + 1;
                                                }
                                            } else if (thumbPos.Y + num2 + 2 > Height - 100 && al_image.Count != 0) {
                                                thumbPos.X += myL.i_image_thumbnail_size;
                                                thumbPos.Y = 0;
                                            }
                                            // The thumbnail sits 1 pixel inside its slot, and the
                                            // slot pointer moves down by its height for the next
                                            // one.
                                            myIMAGE.iti = new Point(thumbPos.X + 1, thumbPos.Y + 1);
                                            myIMAGE.size.X = myL.i_image_thumbnail_size;
                                            myIMAGE.size.Y = num2;
                                            myIMAGE.file_name = myINP_DATA.file_name;
                                            thumbPos.Y += num2;
                                            al_image.Add(myIMAGE);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        // Data-change comparison: changed is set when the form's copy has a
                        // different number of names or a different anchor, or else as soon as one
                        // name text differs.
                        if (myINP_DATA.form_データ変更 != null) {
                            if (myINP_DATA.al_name.Count != myINP_DATA.form_データ変更.s_inp.al_name.Count) {
                                changed = 1;
                            }
                            if (myINP_DATA.IDO.BYO10000 != myINP_DATA.form_データ変更.s_inp.IDO.BYO10000 || myINP_DATA.KEIDO.BYO10000 != myINP_DATA.form_データ変更.s_inp.KEIDO.BYO10000) {
                                changed = 1;
                            }
                            if (changed == 0) {
                                for (num2 = 0; num2 < myINP_DATA.al_name.Count; num2++) {
                                    myTEXT = (Program.TEXT)myINP_DATA.al_name[num2];
                                    myTEXT2 = (Program.TEXT)myINP_DATA.form_データ変更.s_inp.al_name[num2];
                                    if (myTEXT.VALUE != myTEXT2.VALUE) {
                                        changed = 1;
                                        break;
                                    }
                                }
                            }
                        }
                        // A pending text change for this record from the テキスト変更 form also counts
                        // as a change.
                        if (s_form_テキスト変更 != null && s_form_テキスト変更.s_入力 && s_form_テキスト変更.s_pos == inpPos) {
                            changed = 1;
                        }
                        str = "";
                        if (myINP_DATA.al_attr.Count > 0) {
                            str = (string)myINP_DATA.al_attr[0];
                        }
                        // Text labels of ordinary input records. With det.alpha -1 the branch
                        // further down draws them in the layer font; otherwise det's scale window
                        // must admit i_scale.
                        if (myINP_DATA.w_attr != "B1" && myINP_DATA.w_attr.Substring(0, 1) != "C") {
                            if (myINP_DATA.det.alpha != -1) {
                                if ((myINP_DATA.det.min_scale == 0 || myL.i_scale >= myINP_DATA.det.min_scale) && (myINP_DATA.det.max_scale == 0 || myL.i_scale <= myINP_DATA.det.max_scale)) {
                                    // Brush choice: overwritten records (b上書き) are grey. In black
                                    // mode any det colour other than white becomes black at
                                    // det.alpha; otherwise det's own colour and alpha are used.
                                    if (myINP_DATA.b上書き) {
                                        solidBrush2 = myBrush4;
                                    } else if (myL.b_黒字指定 && (myINP_DATA.det.red != 255 || myINP_DATA.det.green != 255 || myINP_DATA.det.blue != 255)) {
                                        solidBrush2 = new SolidBrush(Color.FromArgb((int)myINP_DATA.det.alpha, 0, 0, 0));
                                    } else {
                                        solidBrush2 = new SolidBrush(Color.FromArgb((int)myINP_DATA.det.alpha, (int)myINP_DATA.det.red, (int)myINP_DATA.det.green, (int)myINP_DATA.det.blue));
                                    }
                                    // The size of a full-width Ｍ in this font is the line unit:
                                    // each name advances the next by that unit times its line
                                    // count.
                                    Program.Calc_Size(myG, "Ｍ", myFont2, ref sizeQUEUE.TEXT, ref sizeQUEUE.REAL, ref sizeQUEUE.INT[0]);
                                    if (myINP_DATA.det.RotateTransform == 0) {
                                        // Upright vertical text: the columns are centred on the
                                        // anchor by moving half a unit left, and each name
                                        // advances rightward. An empty name is counted as Ｍ, so it
                                        // still takes one column.
                                        if (myINP_DATA.det.DirectionVertical == 1) {
                                            stringFormat = new StringFormat();
                                            stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                            px -= sizeQUEUE.REAL.Width / 2f;
                                            px2 -= sizeQUEUE.REAL.Width / 2f;
                                            foreach (Program.TEXT nameTEXT in myINP_DATA.al_name) {
                                                str = nameTEXT.VALUE;
                                                if (str == "") {
                                                    str = "Ｍ";
                                                }
                                                Program.Sep_String(str, sepList);
                                                // Stored text is drawn normally only when no edit
                                                // form holds this record. Otherwise it is drawn
                                                // grey, and the edited text appears in the overlays
                                                // below.
                                                if (myINP_DATA.form_データ変更 == null && (s_form_テキスト変更 == null || !s_form_テキスト変更.s_入力 || s_form_テキスト変更.s_pos != inpPos)) {
                                                    if (myINP_DATA.Isin) {
                                                        if (s_form_位置変更 != null && s_form_位置変更.s_入力 && s_form_位置変更.s_pos == inpPos) {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush8, px2, py2, stringFormat);
                                                        } else {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px2, py2, stringFormat);
                                                        }
                                                    }
                                                    if (!myINP_DATA.Isin || (myINP_DATA.Isin && s_複写)) {
                                                        if (myINP_DATA.b_IsCopy) {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush7, px, py, stringFormat);
                                                        } else {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, solidBrush2, px, py, stringFormat);
                                                        }
                                                    }
                                                } else {
                                                    myG.DrawString(nameTEXT.VALUE, myFont2, myBrush4, px, py, stringFormat);
                                                }
                                                px += sizeQUEUE.REAL.Width * sepList.Count;
                                                px2 += sizeQUEUE.REAL.Width * sepList.Count;
                                            }
                                        } else {
                                            // Upright horizontal text: the first line is centred
                                            // vertically on the anchor, and each name moves the
                                            // next down by the unit times its line count, so
                                            // 'AB\r\nC' takes two units.
                                            py -= sizeQUEUE.REAL.Height / 2f;
                                            py2 -= sizeQUEUE.REAL.Height / 2f;
                                            foreach (Program.TEXT nameTEXT in myINP_DATA.al_name) {
                                                str = nameTEXT.VALUE;
                                                if (str == "") {
                                                    str = "Ｍ";
                                                }
                                                Program.Sep_String(str, sepList);
                                                if (myINP_DATA.form_データ変更 == null && (s_form_テキスト変更 == null || !s_form_テキスト変更.s_入力 || s_form_テキスト変更.s_pos != inpPos)) {
                                                    if (myINP_DATA.Isin) {
                                                        if (s_form_位置変更 != null && s_form_位置変更.s_入力 && s_form_位置変更.s_pos == inpPos) {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush8, px2, py2);
                                                        } else {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px2, py2);
                                                        }
                                                    }
                                                    if (!myINP_DATA.Isin || (myINP_DATA.Isin && s_複写)) {
                                                        if (myINP_DATA.b_IsCopy) {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush7, px, py);
                                                        } else {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, solidBrush2, px, py);
                                                        }
                                                    }
                                                } else {
                                                    myG.DrawString(nameTEXT.VALUE, myFont2, myBrush4, px, py);
                                                }
                                                foreach (string sepStr in sepList) {
                                                    var myQUEUE2 = new Program.QUEUE();
                                                    str2 = sepStr;
                                                    if (str2 == "") {
                                                        str2 = "Ｍ";
                                                    }
                                                    Program.Calc_Size(myG, str2, myFont2, ref myQUEUE2.TEXT, ref myQUEUE2.REAL, ref myQUEUE2.INT[0]);
                                                }
                                                py += sizeQUEUE.REAL.Height * sepList.Count;
                                                py2 += sizeQUEUE.REAL.Height * sepList.Count;
                                            }
                                        }
                                    } else {
                                        // Rotated text: the origin moves to the anchor and rotates
                                        // by det.RotateTransform degrees, so lines are laid out
                                        // from (0, 0) in the rotated space. ResetTransform removes
                                        // both before anything else is drawn. The moved copy and
                                        // the original each get their own transform.
                                        if (myINP_DATA.Isin) {
                                            myG.TranslateTransform(px2, py2);
                                            ty = tx = 0f;
                                            myG.RotateTransform((float)myINP_DATA.det.RotateTransform);
                                            if (myINP_DATA.det.DirectionVertical == 1) {
                                                stringFormat = new StringFormat();
                                                stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                                tx -= sizeQUEUE.REAL.Width / 2f;
                                                foreach (Program.TEXT nameTEXT in myINP_DATA.al_name) {
                                                    str = nameTEXT.VALUE;
                                                    if (str == "") {
                                                        str = "Ｍ";
                                                    }
                                                    Program.Sep_String(str, sepList);
                                                    if (s_form_位置変更 != null && s_form_位置変更.s_入力 && s_form_位置変更.s_pos == inpPos) {
                                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush8, tx, ty, stringFormat);
                                                    } else {
                                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, tx, ty, stringFormat);
                                                    }
                                                    tx += sizeQUEUE.REAL.Width * sepList.Count;
                                                }
                                            } else {
                                                ty -= sizeQUEUE.REAL.Height / 2f;
                                                foreach (Program.TEXT nameTEXT in myINP_DATA.al_name) {
                                                    str = nameTEXT.VALUE;
                                                    if (str == "") {
                                                        str = "Ｍ";
                                                    }
                                                    Program.Sep_String(str, sepList);
                                                    if (s_form_位置変更 != null && s_form_位置変更.s_入力 && s_form_位置変更.s_pos == inpPos) {
                                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush8, tx, ty);
                                                    } else {
                                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, tx, ty);
                                                    }
                                                    ty += sizeQUEUE.REAL.Height * sepList.Count;
                                                }
                                            }
                                            myG.ResetTransform();
                                        }
                                        if (!myINP_DATA.Isin || (myINP_DATA.Isin && s_複写)) {
                                            myG.TranslateTransform(px, py);
                                            ty = tx = 0f;
                                            myG.RotateTransform((float)myINP_DATA.det.RotateTransform);
                                            if (myINP_DATA.det.DirectionVertical == 1) {
                                                stringFormat = new StringFormat();
                                                stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                                tx -= sizeQUEUE.REAL.Width / 2f;
                                                foreach (Program.TEXT nameTEXT in myINP_DATA.al_name) {
                                                    str = nameTEXT.VALUE;
                                                    if (str == "") {
                                                        str = "Ｍ";
                                                    }
                                                    Program.Sep_String(str, sepList);
                                                    if (myINP_DATA.form_データ変更 == null && (s_form_テキスト変更 == null || !s_form_テキスト変更.s_入力 || s_form_テキスト変更.s_pos != inpPos)) {
                                                        if (myINP_DATA.b_IsCopy) {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush7, tx, ty, stringFormat);
                                                        } else {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, solidBrush2, tx, ty, stringFormat);
                                                        }
                                                    } else {
                                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush4, tx, ty, stringFormat);
                                                    }
                                                    tx += sizeQUEUE.REAL.Width * sepList.Count;
                                                }
                                            } else {
                                                ty -= sizeQUEUE.REAL.Height / 2f;
                                                foreach (Program.TEXT nameTEXT in myINP_DATA.al_name) {
                                                    str = nameTEXT.VALUE;
                                                    if (str == "") {
                                                        str = "Ｍ";
                                                    }
                                                    Program.Sep_String(str, sepList);
                                                    if (myINP_DATA.form_データ変更 == null && (s_form_テキスト変更 == null || !s_form_テキスト変更.s_入力 || s_form_テキスト変更.s_pos != inpPos)) {
                                                        if (myINP_DATA.b_IsCopy) {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush7, tx, ty);
                                                        } else {
                                                            myG.DrawString(nameTEXT.VALUE, myFont2, solidBrush2, tx, ty);
                                                        }
                                                    } else {
                                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush4, tx, ty);
                                                    }
                                                    foreach (string sepStr in sepList) {
                                                        if (!(sepStr == "")) {
                                                            var myQUEUE2 = new Program.QUEUE();
                                                            Program.Calc_Size(myG, sepStr, myFont2, ref myQUEUE2.TEXT, ref myQUEUE2.REAL, ref myQUEUE2.INT[0]);
                                                        }
                                                    }
                                                    ty += sizeQUEUE.REAL.Height * sepList.Count;
                                                }
                                            }
                                            myG.ResetTransform();
                                        }
                                    }
                                }
                            } else {
                                // Records with det.alpha -1 use the layer font, starting half an Ｍ
                                // height above the anchor.
                                Program.Calc_Size(myG, "Ｍ", myINP_MANAGE.Font, ref sizeQUEUE.TEXT, ref sizeQUEUE.REAL, ref sizeQUEUE.INT[0]);
                                py -= sizeQUEUE.REAL.Height / 2f;
                                py2 -= sizeQUEUE.REAL.Height / 2f;
                                num2 = 0;
                                if (Form_sydaVia.s_form_変更 != null) {
                                    for (num3 = 0; num3 < s_al_ID.Count; num3++) {
                                        myINP_MANAGE2 = (Program.INP_MANAGE)s_al_ID[num3];
                                        if (myINP_DATA.data_class == myINP_MANAGE2.ID) {
                                            // While the change form is open, num2 becomes 1 for
                                            // records whose class is in s_al_ID with ATTR[0] 1 and
                                            // that have text or b_no_text set.
                                            if (myINP_MANAGE2.ATTR[0] != 1 || !myL.b_no_text && myINP_DATA.al_name.Count == 0) {
                                                break;
                                            }
                                            num2 = 1;
                                            break;
                                        }
                                    }
                                    // The record also needs a non-zero Program.DISP_ON result for
                                    // the view range and the record's hani; otherwise num2 goes
                                    // back to 0 and the record is drawn normally.
                                    num5 = Program.DISP_ON(myL.hani, myINP_DATA.hani);
                                    if (num5 == 0) {
                                        num2 = 0;
                                    }
                                }
                                if (num2 == 0) {
                                    foreach (Program.TEXT nameTEXT in myINP_DATA.al_name) {
                                        str = nameTEXT.VALUE;
                                        if (str == "") {
                                            str = "Ｍ";
                                        }
                                        Program.Sep_String(str, sepList);
                                        // Normal layer-font text: overwritten records grey; the
                                        // moving copy red or in the position-change colour; the
                                        // original in the copy colour or the full or half-alpha
                                        // layer brush; and grey when an edit holds a changed
                                        // version.
                                        if (myINP_DATA.b上書き) {
                                            myG.DrawString(nameTEXT.VALUE, myINP_MANAGE.Font, myBrush4, px, py);
                                        } else if (myINP_DATA.form_データ変更 == null && (s_form_テキスト変更 == null || !s_form_テキスト変更.s_入力 || s_form_テキスト変更.s_pos != inpPos)) {
                                            if (myINP_DATA.Isin) {
                                                if (s_form_位置変更 != null && s_form_位置変更.s_入力 && s_form_位置変更.s_pos == inpPos) {
                                                    myG.DrawString(nameTEXT.VALUE, myINP_MANAGE.Font, myBrush8, px2, py2);
                                                } else {
                                                    myG.DrawString(nameTEXT.VALUE, myINP_MANAGE.Font, myBrush, px2, py2);
                                                }
                                            }
                                            if (!myINP_DATA.Isin || (myINP_DATA.Isin && s_複写)) {
                                                if (myINP_DATA.b_IsCopy) {
                                                    myG.DrawString(nameTEXT.VALUE, myINP_MANAGE.Font, myBrush7, px, py);
                                                } else if (myINP_DATA.alpha == 255) {
                                                    myG.DrawString(nameTEXT.VALUE, myINP_MANAGE.Font, myINP_MANAGE.brush, px, py);
                                                } else {
                                                    myG.DrawString(nameTEXT.VALUE, myINP_MANAGE.Font, myINP_MANAGE.brush_h, px, py);
                                                }
                                            }
                                        } else if (changed == 1) {
                                            myG.DrawString(nameTEXT.VALUE, myINP_MANAGE.Font, myBrush4, px, py);
                                        }
                                        foreach (string sepStr in sepList) {
                                            if (!(sepStr == "")) {
                                                var myQUEUE2 = new Program.QUEUE();
                                                Program.Calc_Size(myG, sepStr, myFont2, ref myQUEUE2.TEXT, ref myQUEUE2.REAL, ref myQUEUE2.INT[0]);
                                            }
                                        }
                                        py += sizeQUEUE.REAL.Height * sepList.Count;
                                        py2 += sizeQUEUE.REAL.Height * sepList.Count;
                                    }
                                } else {
                                    // Change mode: the brush is c_change_color when b_change_color
                                    // is set, otherwise the layer brush chosen by the time rating.
                                    if (myL.b_change_color) {
                                        solidBrush2 = new SolidBrush(myL.c_change_color);
                                    } else if (myINP_DATA.alpha == 255) {
                                        solidBrush2 = myINP_MANAGE.brush;
                                    } else {
                                        solidBrush2 = myINP_MANAGE.brush_h;
                                    }
                                    // Change mode gets one CHANGE entry per name, with line
                                    // holding the name's index and pos the record index.
                                    num3 = 0;
                                    foreach (Program.TEXT nameTEXT in myINP_DATA.al_name) {
                                        myCHANGE = new Program.CHANGE();
                                        myL.al_CHANGE.Add(myCHANGE);
                                        myCHANGE.pos = inpPos;
                                        myCHANGE.line = num3;
                                        str = nameTEXT.VALUE;
                                        // Splits the name at CRLF, CR or LF: al gets the lines,
                                        // and value gets each line followed by 』. 'AB\r\nC' gives
                                        // al [AB, C] and value 'AB』C'; a name that is only CRLF
                                        // gives al [''] and value '』'.
                                        while (true) {
                                            // CRLF is looked for first. CR or LF alone is handled
                                            // inside this branch and consumes one character; a
                                            // CRLF found here consumes two below. Text with no
                                            // break left is appended whole and ends the loop.
                                            num6 = str.IndexOf("\r\n");
                                            if (num6 == -1) {
                                                num6 = str.IndexOf("\r");
                                                if (num6 == 0) {
                                                    myCHANGE.al.Add("");
                                                    myCHANGE.value += "』";
                                                    if (str.Length == 1) {
                                                        break;
                                                    }
                                                    str = str.Substring(1);
                                                    continue;
                                                }
                                                if (num6 > 0) {
                                                    myCHANGE.value += str.Substring(0, num6);
                                                    myCHANGE.value += "』";
                                                    myCHANGE.al.Add(str.Substring(0, num6));
                                                    if (str.Length == 1) {
                                                        break;
                                                    }
                                                    str = str.Substring(num6 + 1);
                                                    continue;
                                                }
                                                num6 = str.IndexOf("\n");
                                                if (num6 == 0) {
                                                    myCHANGE.al.Add("");
                                                    myCHANGE.value += "』";
                                                    if (str.Length == 1) {
                                                        break;
                                                    }
                                                    str = str.Substring(1);
                                                    continue;
                                                }
                                                if (num6 > 0) {
                                                    myCHANGE.value += str.Substring(0, num6);
                                                    myCHANGE.value += "』";
                                                    myCHANGE.al.Add(str.Substring(0, num6));
                                                    if (str.Length == 1) {
                                                        break;
                                                    }
                                                    str = str.Substring(num6 + 1);
                                                    continue;
                                                }
                                                // The remainder after the last break, possibly
                                                // empty, becomes the final line.
                                                myCHANGE.value += str;
                                                myCHANGE.al.Add(str);
                                                break;
                                            }
                                            // CRLF at the start adds an empty line; otherwise the
                                            // text before it becomes a line. A string that was
                                            // only the separator ends the loop.
                                            if (num6 == 0) {
                                                myCHANGE.al.Add("");
                                                myCHANGE.value += "』";
                                                if (str.Length == 2) {
                                                    break;
                                                }
                                                str = str.Substring(2);
                                            } else {
                                                myCHANGE.value += str.Substring(0, num6);
                                                myCHANGE.value += "』";
                                                myCHANGE.al.Add(str.Substring(0, num6));
                                                if (str.Length == 2) {
                                                    break;
                                                }
                                                str = str.Substring(num6 + 2);
                                            }
                                        }
                                        // For the record under change, the new text is split the
                                        // same way into al_new and new_value. When the form's
                                        // s_pos is not -1, the line being edited comes from the
                                        // form's copy; all other lines come from the stored names.
                                        if (myL.i_change_al_pos == inpPos) {
                                            if (myL.i_change_al_line == num3 && Form_sydaVia.s_form_変更.s_pos != -1) {
                                                myTEXT = (Program.TEXT)Form_sydaVia.s_form_変更.s_inp.al_name[num3];
                                            } else {
                                                myTEXT = (Program.TEXT)myINP_DATA.al_name[num3];
                                            }
                                            str = myTEXT.VALUE;
                                            while (true) {
                                                num6 = str.IndexOf("\r\n");
                                                if (num6 == -1) {
                                                    num6 = str.IndexOf("\r");
                                                    if (num6 == 0) {
                                                        myCHANGE.al_new.Add("");
                                                        myCHANGE.new_value += "』";
                                                        if (str.Length == 1) {
                                                            break;
                                                        }
                                                        str = str.Substring(1);
                                                        continue;
                                                    }
                                                    if (num6 > 0) {
                                                        myCHANGE.new_value += str.Substring(0, num6);
                                                        myCHANGE.new_value += "』";
                                                        myCHANGE.al_new.Add(str.Substring(0, num6));
                                                        if (str.Length == 1) {
                                                            break;
                                                        }
                                                        str = str.Substring(num6 + 1);
                                                        continue;
                                                    }
                                                    num6 = str.IndexOf("\n");
                                                    if (num6 == 0) {
                                                        myCHANGE.al_new.Add("");
                                                        myCHANGE.new_value += "』";
                                                        if (str.Length == 1) {
                                                            break;
                                                        }
                                                        str = str.Substring(1);
                                                        continue;
                                                    }
                                                    if (num6 > 0) {
                                                        myCHANGE.new_value += str.Substring(0, num6);
                                                        myCHANGE.new_value += "』";
                                                        myCHANGE.al_new.Add(str.Substring(0, num6));
                                                        if (str.Length == 1) {
                                                            break;
                                                        }
                                                        str = str.Substring(num6 + 1);
                                                        continue;
                                                    }
                                                    myCHANGE.new_value += str;
                                                    myCHANGE.al_new.Add(str);
                                                    break;
                                                }
                                                if (num6 == 0) {
                                                    myCHANGE.al_new.Add("");
                                                    myCHANGE.new_value += "』";
                                                    if (str.Length == 2) {
                                                        break;
                                                    }
                                                    str = str.Substring(2);
                                                } else {
                                                    myCHANGE.new_value += str.Substring(0, num6);
                                                    myCHANGE.new_value += "』";
                                                    myCHANGE.al_new.Add(str.Substring(0, num6));
                                                    if (str.Length == 2) {
                                                        break;
                                                    }
                                                    str = str.Substring(num6 + 2);
                                                }
                                            }
                                        }
                                        // Stored lines are drawn grey for the record under change
                                        // and in the change brush otherwise. Each line's measured
                                        // rectangle is kept in al_Rectangle, and lines advance by
                                        // the Ｍ unit, not by their measured height.
                                        foreach (string changeLine in myCHANGE.al) {
                                            if (myL.i_change_al_pos == inpPos) {
                                                solidBrush = myBrush4;
                                            } else {
                                                solidBrush = solidBrush2;
                                            }
                                            myG.DrawString(changeLine, myINP_MANAGE.Font, solidBrush, px, py);
                                            var sizeF = myG.MeasureString(changeLine, myINP_MANAGE.Font);
                                            var lineRect = new Rectangle((int)px, (int)py, (int)sizeF.Width, (int)sizeF.Height);
                                            myCHANGE.al_Rectangle.Add(lineRect);
                                            py += sizeQUEUE.REAL.Height;
                                        }
                                        num3++;
                                    }
                                    // Anchor dot when b_change_kiten is on: grey for the record
                                    // under change when the form's s_pos is 1, else
                                    // c_change_kiten_color. The anchor is recomputed because px,
                                    // py moved down with the text.
                                    if (myL.b_change_kiten) {
                                        if (myL.i_change_al_pos == inpPos && Form_sydaVia.s_form_変更.s_pos == 1) {
                                            solidBrush = myBrush4;
                                        } else {
                                            solidBrush = new SolidBrush(myL.c_change_kiten_color);
                                        }
                                        Program.CALC_座標変換(ref px, ref py, myINP_DATA.KEIDO.BYO10000, myINP_DATA.IDO.BYO10000);
                                        myG.FillEllipse(solidBrush, px - myL.i_change_size, py - myL.i_change_size, (float)(myL.i_change_size * 2), (float)(myL.i_change_size * 2));
                                    }
                                    // The new text of the record under change is drawn from the
                                    // copy's anchor. When s_pos is 0, only the line being edited
                                    // uses c_change_data_color and the rest the normal change
                                    // brush; otherwise every line uses c_change_data_color.
                                    if (myL.i_change_al_pos == inpPos) {
                                        Program.CALC_座標変換(ref px, ref py, Form_sydaVia.s_form_変更.s_inp.KEIDO.BYO10000, Form_sydaVia.s_form_変更.s_inp.IDO.BYO10000);
                                        height = myINP_MANAGE.Font.GetHeight(myG);
                                        py -= height / 2f;
                                        solidBrush = new SolidBrush(myL.c_change_data_color);
                                        foreach (Program.CHANGE changeItem in myL.al_CHANGE) {
                                            if (changeItem.pos == inpPos) {
                                                foreach (string newLine in changeItem.al_new) {
                                                    if (Form_sydaVia.s_form_変更.s_pos == 0) {
                                                        if (changeItem.line == myL.i_change_al_line) {
                                                            solidBrush = new SolidBrush(myL.c_change_data_color);
                                                        } else {
                                                            solidBrush = solidBrush2;
                                                        }
                                                    }
                                                    myG.DrawString(newLine, myINP_MANAGE.Font, solidBrush, px, py);
                                                    py += sizeQUEUE.REAL.Height;
                                                }
                                            }
                                        }
                                        // A second anchor dot marks the copy's position.
                                        if (myL.b_change_kiten) {
                                            solidBrush2 = new SolidBrush(myL.c_change_kiten_color);
                                            Program.CALC_座標変換(ref px, ref py, Form_sydaVia.s_form_変更.s_inp.KEIDO.BYO10000, Form_sydaVia.s_form_変更.s_inp.IDO.BYO10000);
                                            myG.FillEllipse(solidBrush2, px - myL.i_change_size, py - myL.i_change_size, (float)(myL.i_change_size * 2), (float)(myL.i_change_size * 2));
                                        }
                                    }
                                }
                            }
                        }
                        // Preview of pending text from the テキスト変更 form, drawn red from the
                        // record's anchor. It uses the copy's own det style and font, or the layer
                        // font when det.alpha is -1.
                        if (s_form_テキスト変更 != null && s_form_テキスト変更.s_入力 && s_form_テキスト変更.s_pos == inpPos && s_form_テキスト変更.s_al.Count > 0) {
                            px = myINP_DATA.kiten.X;
                            py = myINP_DATA.kiten.Y;
                            if (s_form_テキスト変更.s_inp.det.alpha != -1) {
                                if ((s_form_テキスト変更.s_inp.det.min_scale == 0 || myL.i_scale >= s_form_テキスト変更.s_inp.det.min_scale) && (s_form_テキスト変更.s_inp.det.max_scale == 0 || myL.i_scale <= s_form_テキスト変更.s_inp.det.max_scale)) {
                                    myFont2 = Program.Set_フォントアイコンサイズ(s_form_テキスト変更.s_inp);
                                    Program.Calc_Size(myG, "Ｍ", myFont2, ref sizeQUEUE.TEXT, ref sizeQUEUE.REAL, ref sizeQUEUE.INT[0]);
                                    if (s_form_テキスト変更.s_inp.det.RotateTransform == 0) {
                                        if (s_form_テキスト変更.s_inp.det.DirectionVertical == 1) {
                                            stringFormat = new StringFormat();
                                            stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                            px -= sizeQUEUE.REAL.Width / 2f;
                                            foreach (Program.TEXT nameTEXT in s_form_テキスト変更.s_al) {
                                                str = nameTEXT.VALUE;
                                                if (str == "") {
                                                    str = "Ｍ";
                                                }
                                                Program.Sep_String(str, sepList);
                                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px, py, stringFormat);
                                                px += sizeQUEUE.REAL.Width * sepList.Count;
                                            }
                                        } else {
                                            py -= sizeQUEUE.REAL.Height / 2f;
                                            foreach (Program.TEXT nameTEXT in s_form_テキスト変更.s_al) {
                                                str = nameTEXT.VALUE;
                                                if (str == "") {
                                                    str = "Ｍ";
                                                }
                                                Program.Sep_String(str, sepList);
                                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px, py);
                                                foreach (string sepStr in sepList) {
                                                    var myQUEUE2 = new Program.QUEUE();
                                                    str2 = sepStr;
                                                    if (str2 == "") {
                                                        str2 = "Ｍ";
                                                    }
                                                    Program.Calc_Size(myG, str2, myFont2, ref myQUEUE2.TEXT, ref myQUEUE2.REAL, ref myQUEUE2.INT[0]);
                                                }
                                                py += sizeQUEUE.REAL.Height * sepList.Count;
                                            }
                                        }
                                    } else {
                                        myG.TranslateTransform(px, py);
                                        ty = tx = 0f;
                                        myG.RotateTransform((float)s_form_テキスト変更.s_inp.det.RotateTransform);
                                        if (myINP_DATA.det.DirectionVertical == 1) {
                                            stringFormat = new StringFormat();
                                            stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                            tx -= sizeQUEUE.REAL.Width / 2f;
                                            foreach (Program.TEXT nameTEXT in s_form_テキスト変更.s_al) {
                                                str = nameTEXT.VALUE;
                                                if (str == "") {
                                                    str = "Ｍ";
                                                }
                                                Program.Sep_String(str, sepList);
                                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, tx, ty, stringFormat);
                                                tx += sizeQUEUE.REAL.Width * sepList.Count;
                                            }
                                        } else {
                                            ty -= sizeQUEUE.REAL.Height / 2f;
                                            foreach (Program.TEXT nameTEXT in s_form_テキスト変更.s_al) {
                                                str = nameTEXT.VALUE;
                                                if (str == "") {
                                                    str = "Ｍ";
                                                }
                                                Program.Sep_String(str, sepList);
                                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, tx, ty);
                                                foreach (string sepStr in sepList) {
                                                    if (!(sepStr == "")) {
                                                        var myQUEUE2 = new Program.QUEUE();
                                                        Program.Calc_Size(myG, sepStr, myFont2, ref myQUEUE2.TEXT, ref myQUEUE2.REAL, ref myQUEUE2.INT[0]);
                                                    }
                                                }
                                                ty += sizeQUEUE.REAL.Height * sepList.Count;
                                            }
                                        }
                                        myG.ResetTransform();
                                    }
                                }
                            } else {
                                // Layer-font fallback for the pending text, with lines stacked by
                                // the layer font's Ｍ height.
                                Program.Calc_Size(myG, "Ｍ", myINP_MANAGE.Font, ref sizeQUEUE.TEXT, ref sizeQUEUE.REAL, ref sizeQUEUE.INT[0]);
                                py -= sizeQUEUE.REAL.Height / 2f;
                                foreach (Program.TEXT nameTEXT in s_form_テキスト変更.s_al) {
                                    str = nameTEXT.VALUE;
                                    if (str == "") {
                                        str = "Ｍ";
                                    }
                                    Program.Sep_String(str, sepList);
                                    myG.DrawString(nameTEXT.VALUE, myINP_MANAGE.Font, myBrush, px, py);
                                    foreach (string sepStr in sepList) {
                                        if (!(sepStr == "")) {
                                            var myQUEUE2 = new Program.QUEUE();
                                            Program.Calc_Size(myG, sepStr, myFont2, ref myQUEUE2.TEXT, ref myQUEUE2.REAL, ref myQUEUE2.INT[0]);
                                        }
                                    }
                                    py += sizeQUEUE.REAL.Height * sepList.Count;
                                }
                            }
                        }
                        // 助け合い roles: Disp_助け合い draws the record first. The ring radius is half
                        // the diagonal of kiten_rect, using integer halves: a 20×10 box gives
                        // sqrt(100 + 25), truncated to 11.
                        if (myINP_DATA.data_class == myL.st_対象者ID && myL.st_業務 == "助け合い") {
                            Disp_助け合い(myG, myINP_DATA);
                            // The ring's bounding box is shifted 1 pixel up and left of the
                            // anchor, and the optional centre line runs 1 pixel above the anchor
                            // across the ring.
                            myINP_DATA.半径 = (int)Math.Sqrt(Math.Pow(myINP_DATA.kiten_rect.Width / 2, 2.0) + Math.Pow(myINP_DATA.kiten_rect.Height / 2, 2.0));
                            if (myL.b_対象者) {
                                myG.DrawEllipse(myL.pen対象者, myINP_DATA.kiten.X - myINP_DATA.半径 - 1, myINP_DATA.kiten.Y - myINP_DATA.半径 - 1, myINP_DATA.半径 * 2, myINP_DATA.半径 * 2);
                                if (myL.b_中央線) {
                                    myG.DrawLine(myL.pen対象者_中央線, new Point(myINP_DATA.kiten.X - myINP_DATA.半径 + 1, myINP_DATA.kiten.Y - 1), new Point(myINP_DATA.kiten.X + myINP_DATA.半径 - 1, myINP_DATA.kiten.Y - 1));
                                }
                            }
                        }
                        // The same for 支援者 records, with their own pen and flags.
                        if (myINP_DATA.data_class == myL.st_支援者ID && myL.st_業務 == "助け合い") {
                            Disp_助け合い(myG, myINP_DATA);
                            myINP_DATA.半径 = (int)Math.Sqrt(Math.Pow(myINP_DATA.kiten_rect.Width / 2, 2.0) + Math.Pow(myINP_DATA.kiten_rect.Height / 2, 2.0));
                            if (myL.b_支援者) {
                                myG.DrawEllipse(myL.pen支援者, myINP_DATA.kiten.X - myINP_DATA.半径 - 1, myINP_DATA.kiten.Y - myINP_DATA.半径 - 1, myINP_DATA.半径 * 2, myINP_DATA.半径 * 2);
                                if (myL.b_中央線) {
                                    myG.DrawLine(myL.pen支援者_中央線, new Point(myINP_DATA.kiten.X - myINP_DATA.半径 + 1, myINP_DATA.kiten.Y - 1), new Point(myINP_DATA.kiten.X + myINP_DATA.半径 - 1, myINP_DATA.kiten.Y - 1));
                                }
                            }
                        }
                        // 助け合いマップ entries: their marker also gives the kiten_rect that their map
                        // click looks for.
                        if (myINP_DATA.w_attr == "C2" && myL.al_助け合いID.Contains(myINP_DATA.data_class)) {
                            Disp_助け合い(myG, myINP_DATA);
                        }
                        // まとめ役 records get a ring the same way, without a centre line.
                        if (myINP_DATA.data_class == myL.st_まとめ役ID && myL.st_業務 == "助け合い") {
                            Disp_助け合い(myG, myINP_DATA);
                            myINP_DATA.半径 = (int)Math.Sqrt(Math.Pow(myINP_DATA.kiten_rect.Width / 2, 2.0) + Math.Pow(myINP_DATA.kiten_rect.Height / 2, 2.0));
                            if (myL.b_まとめ役) {
                                myG.DrawEllipse(myL.penまとめ役, myINP_DATA.kiten.X - myINP_DATA.半径 - 1, myINP_DATA.kiten.Y - myINP_DATA.半径 - 1, myINP_DATA.半径 * 2, myINP_DATA.半径 * 2);
                            }
                        }
                        // Shape input records: changed is recomputed from the points alone, set
                        // when the data-change copy has a different point count or any different
                        // point.
                        if (myINP_DATA.al_pos.Count > 0) {
                            changed = 0;
                            if (myINP_DATA.form_データ変更 != null) {
                                if (myINP_DATA.al_pos.Count != myINP_DATA.form_データ変更.s_inp.al_pos.Count) {
                                    changed = 1;
                                }
                                if (changed == 0) {
                                    for (num2 = 0; num2 < myINP_DATA.al_pos.Count; num2++) {
                                        myITI = (Program.ITI)myINP_DATA.al_pos[num2];
                                        myITI2 = (Program.ITI)myINP_DATA.form_データ変更.s_inp.al_pos[num2];
                                        if (myITI.ido != myITI2.ido || myITI.keido != myITI2.keido) {
                                            changed = 1;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Moving records also get the shifted points, thinned into array2.
                            array3 = new Point[myINP_DATA.al_pos.Count];
                            if (myINP_DATA.Isin) {
                                array4 = new Point[myINP_DATA.al_pos.Count];
                            }
                            for (num2 = 0; num2 < myINP_DATA.al_pos.Count; num2++) {
                                if (myINP_DATA.Isin) {
                                    Program.CALC_座標変換(ref array4[num2], ((Program.ITI)myINP_DATA.al_pos[num2]).keido + s_X_shift, ((Program.ITI)myINP_DATA.al_pos[num2]).ido + s_Y_shift);
                                }
                                Program.CALC_座標変換(ref array3[num2], (Program.ITI)myINP_DATA.al_pos[num2]);
                            }
                            // The stored points are thinned twice: into array for drawing here,
                            // and into apt, which stays on the record.
                            array = Program.THINS_OUT(array3);
                            myINP_DATA.apt = Program.THINS_OUT(array3);
                            array3 = null;
                            if (myINP_DATA.Isin) {
                                array2 = Program.THINS_OUT(array4);
                                array4 = null;
                            }
                            // Stored shapes are drawn only while no data-change window holds the
                            // record. With one open, only the grey original of a changed shape is
                            // drawn further down.
                            if (myINP_DATA.form_データ変更 == null) {
                                movePen = new Pen(Color.Red);
                                if (s_form_位置変更 != null) {
                                    movePen = new Pen(myL.c_位置変更色, myL.i_位置変更線幅);
                                }
                                if (myINP_DATA.Isin) {
                                    // Moving preview by point count: one point is a red square if
                                    // inside the clip rectangle, two points are a line, and more
                                    // are drawn by each attribute in al_attr. A record may carry
                                    // several attributes, and each one draws.
                                    if (array2.Length == 1) {
                                        if (Program.RectIsIn(array2[0], rectangle)) {
                                            myG.DrawRectangle(rectPen, array2[0].X, array2[0].Y, 1, 1);
                                        }
                                    } else if (array2.Length == 2) {
                                        limit_out(array2, myG, rectangle, movePen, movePen);
                                    } else {
                                        for (num2 = 0; num2 < myINP_DATA.al_attr.Count; num2++) {
                                            str = (string)myINP_DATA.al_attr[num2];
                                            if (str == "A2") {
                                                limit_out(array2, myG, rectangle, movePen, movePen);
                                            }
                                            // A3 is an outline: when the first and last points
                                            // differ, a copy with the first point appended is
                                            // drawn, so the outline always closes.
                                            if (str == "A3") {
                                                if (array2[0].X != array2[array2.Length - 1].X || array2[0].Y != array2[array2.Length - 1].Y) {
                                                    var closed = new Point[array2.Length + 1];
                                                    for (num3 = 0; num3 < array2.Length; num3++) {
                                                        closed[num3] = new Point(array2[num3].X, array2[num3].Y);
                                                    }
                                                    closed[array2.Length] = new Point(array2[0].X, array2[0].Y);
                                                    limit_out(closed, myG, rectangle, movePen, movePen);
                                                } else {
                                                    limit_out(array2, myG, rectangle, movePen, movePen);
                                                }
                                            }
                                            if (str == "A4") {
                                                // A4 is an area. Three points whose first equals the
                                                // last enclose nothing, so they are drawn as a line;
                                                // otherwise the area is filled with the red hatch.
                                                if (array2.Length == 3 && array2[0].X == array2[2].X && array2[0].Y == array2[2].Y) {
                                                    limit_out(array2, myG, rectangle, movePen, movePen);
                                                } else {
                                                    limit_out(array2, myG, rectangle, brush3);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The stored shape is drawn unless the record is moving without
                                // copy.
                                if (!myINP_DATA.Isin || (myINP_DATA.Isin && s_複写)) {
                                    // Copied records get pens in the copy colour with the layer
                                    // widths; others use the layer pens and their half-alpha
                                    // variants.
                                    if (myINP_DATA.b_IsCopy) {
                                        redPen = new Pen(myBrush7, myINP_MANAGE.pen.Width);
                                        red2Pen = new Pen(myBrush7, myINP_MANAGE.pen_h.Width);
                                        red4Pen = new Pen(myBrush7, myINP_MANAGE.pen1.Width);
                                        red3Pen = new Pen(myBrush7, myINP_MANAGE.pen1_h.Width);
                                    } else {
                                        redPen = myINP_MANAGE.pen;
                                        red2Pen = myINP_MANAGE.pen_h;
                                        red4Pen = myINP_MANAGE.pen1;
                                        red3Pen = myINP_MANAGE.pen1_h;
                                    }
                                    // Selected records use the magenta pen for every attribute,
                                    // and A4 areas are outlined rather than filled. The anchor is
                                    // queued for a ring.
                                    if (myINP_DATA.bSelect) {
                                        if (array.Length == 1) {
                                            myG.DrawRectangle(magenta_rectCrossPen, array[0].X, array[0].Y, 1, 1);
                                        } else if (array.Length == 2) {
                                            limit_out(array, myG, rectangle, magenta_rectCrossPen, magenta_rectCrossPen);
                                        } else {
                                            for (num2 = 0; num2 < myINP_DATA.al_attr.Count; num2++) {
                                                str = (string)myINP_DATA.al_attr[num2];
                                                if (str == "A2") {
                                                    limit_out(array, myG, rectangle, magenta_rectCrossPen, magenta_rectCrossPen);
                                                }
                                                if (str == "A3") {
                                                    if (array[0].X != array[array.Length - 1].X || array[0].Y != array[array.Length - 1].Y) {
                                                        var closed = new Point[array.Length + 1];
                                                        for (num3 = 0; num3 < array.Length; num3++) {
                                                            closed[num3] = new Point(array[num3].X, array[num3].Y);
                                                        }
                                                        closed[array.Length] = new Point(array[0].X, array[0].Y);
                                                        limit_out(closed, myG, rectangle, magenta_rectCrossPen, magenta_rectCrossPen);
                                                    } else {
                                                        limit_out(array, myG, rectangle, magenta_rectCrossPen, magenta_rectCrossPen);
                                                    }
                                                }
                                                if (str == "A4") {
                                                    limit_out(array, myG, rectangle, magenta_rectCrossPen, magenta_rectCrossPen);
                                                }
                                            }
                                        }
                                        predictQUEUE = new Program.QUEUE();
                                        predicts.Add(predictQUEUE);
                                        predictQUEUE.INT[0] = myINP_DATA.kiten.X;
                                        predictQUEUE.INT[1] = myINP_DATA.kiten.Y;
                                        array = null;
                                    } else if (array.Length == 1) {
                                        if (Program.RectIsIn(array[0], rectangle)) {
                                            // An unselected single point is a 1×1 square inside
                                            // the clip rectangle, using pen1 at alpha 255 and
                                            // pen1_h otherwise.
                                            if (myINP_DATA.alpha == 255) {
                                                myG.DrawRectangle(red4Pen, array[0].X, array[0].Y, 1, 1);
                                            } else {
                                                myG.DrawRectangle(red3Pen, array[0].X, array[0].Y, 1, 1);
                                            }
                                        }
                                    } else if (array.Length == 2) {
                                        if (myINP_DATA.alpha == 255) {
                                            limit_out(array, myG, rectangle, red4Pen, redPen);
                                        } else {
                                            limit_out(array, myG, rectangle, red4Pen, red2Pen);
                                        }
                                    } else {
                                        // Unselected multi-point shapes pass red4Pen together with
                                        // the full or half-alpha layer pen to limit_out for each
                                        // attribute. A4 areas are filled with the copy colour or
                                        // with the layer brush chosen by time rating.
                                        for (num2 = 0; num2 < myINP_DATA.al_attr.Count; num2++) {
                                            str = (string)myINP_DATA.al_attr[num2];
                                            if (str == "A2") {
                                                if (myINP_DATA.alpha == 255) {
                                                    limit_out(array, myG, rectangle, red4Pen, redPen);
                                                } else {
                                                    limit_out(array, myG, rectangle, red4Pen, red2Pen);
                                                }
                                            }
                                            if (str == "A3") {
                                                if (array[0].X != array[array.Length - 1].X || array[0].Y != array[array.Length - 1].Y) {
                                                    var closed = new Point[array.Length + 1];
                                                    for (num3 = 0; num3 < array.Length; num3++) {
                                                        closed[num3] = new Point(array[num3].X, array[num3].Y);
                                                    }
                                                    closed[array.Length] = new Point(array[0].X, array[0].Y);
                                                    if (myINP_DATA.alpha == 255) {
                                                        limit_out(closed, myG, rectangle, red4Pen, redPen);
                                                    } else {
                                                        limit_out(closed, myG, rectangle, red4Pen, red2Pen);
                                                    }
                                                } else if (myINP_DATA.alpha == 255) {
                                                    limit_out(array, myG, rectangle, red4Pen, redPen);
                                                } else {
                                                    limit_out(array, myG, rectangle, red4Pen, red2Pen);
                                                }
                                            }
                                            if (str == "A4") {
                                                if (array.Length == 3 && array[0].X == array[2].X && array[0].Y == array[2].Y) {
                                                    if (myINP_DATA.alpha == 255) {
                                                        limit_out(array, myG, rectangle, red4Pen, redPen);
                                                    } else {
                                                        limit_out(array, myG, rectangle, red4Pen, red2Pen);
                                                    }
                                                } else if (myINP_DATA.b_IsCopy) {
                                                    limit_out(array, myG, rectangle, myBrush7);
                                                } else if (myINP_DATA.alpha == 255) {
                                                    limit_out(array, myG, rectangle, myINP_MANAGE.brush);
                                                } else {
                                                    limit_out(array, myG, rectangle, myINP_MANAGE.brush_h);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // With a data-change window open and the shape changed, the stored
                            // shape is shown in grey: layer pen1 with the grey pen, and A4 areas
                            // filled with the faint grey hatch.
                            if (myINP_DATA.form_データ変更 != null && changed == 1) {
                                if (array.Length == 1) {
                                    if (Program.RectIsIn(array[0], rectangle)) {
                                        myG.DrawRectangle(gray_rectCrossPen, array[0].X, array[0].Y, 1, 1);
                                    }
                                } else if (array.Length == 2) {
                                    limit_out(array, myG, rectangle, myINP_MANAGE.pen1, gray_rectCrossPen);
                                } else {
                                    for (num2 = 0; num2 < myINP_DATA.al_attr.Count; num2++) {
                                        str = (string)myINP_DATA.al_attr[num2];
                                        if (str == "A2") {
                                            limit_out(array, myG, rectangle, myINP_MANAGE.pen1, gray_rectCrossPen);
                                        }
                                        if (str == "A3") {
                                            if (array[0].X != array[array.Length - 1].X || array[0].Y != array[array.Length - 1].Y) {
                                                var closed = new Point[array.Length + 1];
                                                for (num3 = 0; num3 < array.Length; num3++) {
                                                    closed[num3] = new Point(array[num3].X, array[num3].Y);
                                                }
                                                closed[array.Length] = new Point(array[0].X, array[0].Y);
                                                limit_out(closed, myG, rectangle, myINP_MANAGE.pen1, gray_rectCrossPen);
                                            } else {
                                                limit_out(array, myG, rectangle, myINP_MANAGE.pen1, gray_rectCrossPen);
                                            }
                                        }
                                        if (str == "A4") {
                                            if (array.Length == 3 && array[0].X == array[2].X && array[0].Y == array[2].Y) {
                                                limit_out(array, myG, rectangle, myINP_MANAGE.pen1, gray_rectCrossPen);
                                            } else {
                                                limit_out(array, myG, rectangle, brush2);
                                            }
                                        }
                                    }
                                }
                            }
                            // Cleared so the next record cannot reuse this record's points.
                            array2 = null;
                            array = null;
                        }
                        // Data-change overlay: the record being edited in the active window
                        // (s_pos) is red, and other open edits are blue.
                        if (myINP_DATA.form_データ変更 != null) {
                            if (s_pos == inpPos) {
                                solidBrush2 = myBrush;
                                myPen = rectPen;
                            } else {
                                solidBrush2 = myBrush3;
                                myPen = blue_rectCrossPen;
                            }
                            Program.CALC_座標変換(ref px, ref py, myINP_DATA.form_データ変更.s_inp.KEIDO.BYO10000, myINP_DATA.form_データ変更.s_inp.IDO.BYO10000);
                            // The copy's anchor dot is drawn only if it moved and lies beyond -50
                            // on both axes.
                            if (px > -50f && py > -50f && (myINP_DATA.kiten.X != (int)Math.Round((double)px) || myINP_DATA.kiten.Y != (int)Math.Round((double)py))) {
                                myG.FillEllipse(solidBrush2, px - 2f, py - 2f, 4f, 4f);
                            }
                            myFont2 = Program.Set_フォントアイコンサイズ(myINP_DATA.form_データ変更.s_inp);
                            // Edited text uses the copy's own font and det style, except for B1
                            // and C records.
                            if (myINP_DATA.form_データ変更.s_inp.w_attr != "B1" && myINP_DATA.form_データ変更.s_inp.w_attr.Substring(0, 1) != "C") {
                                if (myINP_DATA.form_データ変更.s_inp.det.alpha != -1) {
                                    Program.Calc_Size(myG, "Ｍ", myFont2, ref sizeQUEUE.TEXT, ref sizeQUEUE.REAL, ref sizeQUEUE.INT[0]);
                                    if (myINP_DATA.form_データ変更.s_inp.det.RotateTransform == 0) {
                                        if (myINP_DATA.form_データ変更.s_inp.det.DirectionVertical == 1) {
                                            stringFormat = new StringFormat();
                                            stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                            px -= sizeQUEUE.REAL.Width / 2f;
                                            foreach (Program.TEXT nameTEXT in myINP_DATA.form_データ変更.s_inp.al_name) {
                                                str = nameTEXT.VALUE;
                                                if (str == "") {
                                                    str = "Ｍ";
                                                }
                                                Program.Sep_String(str, sepList);
                                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px, py, stringFormat);
                                                px += sizeQUEUE.REAL.Width * sepList.Count;
                                            }
                                        } else {
                                            py -= sizeQUEUE.TEXT.Height / 2f;
                                            foreach (Program.TEXT nameTEXT in myINP_DATA.form_データ変更.s_inp.al_name) {
                                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px, py);
                                                // In the upright horizontal case, each CR LF byte
                                                // pair in the name's code page 932 bytes adds a
                                                // further line of height plus 2, so 'A\r\nB' takes
                                                // two lines.
                                                bytes = Encoding.GetEncoding(932).GetBytes(nameTEXT.VALUE);
                                                for (num3 = 0; num3 < bytes.Length - 1; num3++) {
                                                    if (bytes[num3] == 13 && bytes[num3 + 1] == 10) {
                                                        py += sizeQUEUE.TEXT.Height + 2f;
                                                    }
                                                }
                                                py += sizeQUEUE.TEXT.Height + 2f;
                                            }
                                        }
                                    } else {
                                        myG.TranslateTransform(px, py);
                                        ty = tx = 0f;
                                        myG.RotateTransform((float)myINP_DATA.form_データ変更.s_inp.det.RotateTransform);
                                        if (myINP_DATA.form_データ変更.s_inp.det.DirectionVertical == 1) {
                                            stringFormat = new StringFormat();
                                            stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                            tx -= sizeQUEUE.REAL.Width / 2f;
                                            foreach (Program.TEXT nameTEXT in myINP_DATA.form_データ変更.s_inp.al_name) {
                                                Program.Sep_String(nameTEXT.VALUE, sepList);
                                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, tx, ty, stringFormat);
                                                tx += sizeQUEUE.REAL.Width * sepList.Count;
                                            }
                                        } else {
                                            ty -= sizeQUEUE.REAL.Height / 2f;
                                            foreach (Program.TEXT nameTEXT in myINP_DATA.form_データ変更.s_inp.al_name) {
                                                str = nameTEXT.VALUE;
                                                if (str == "") {
                                                    str = "Ｍ";
                                                }
                                                Program.Sep_String(str, sepList);
                                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, tx, ty);
                                                ty += sizeQUEUE.REAL.Height * sepList.Count;
                                            }
                                        }
                                        myG.ResetTransform();
                                    }
                                } else {
                                    // Copy with det.alpha -1: lines are spaced by the layer font's
                                    // height plus 2 with the same CR LF counting, drawn in red or
                                    // blue.
                                    height = myINP_MANAGE.Font.GetHeight(myG);
                                    py -= height / 2f;
                                    foreach (Program.TEXT nameTEXT in myINP_DATA.form_データ変更.s_inp.al_name) {
                                        myG.DrawString(nameTEXT.VALUE, myFont2, solidBrush2, px, py);
                                        bytes = Encoding.GetEncoding(932).GetBytes(nameTEXT.VALUE);
                                        for (num3 = 0; num3 < bytes.Length - 1; num3++) {
                                            if (bytes[num3] == 13 && bytes[num3 + 1] == 10) {
                                                py += height + 2f;
                                            }
                                        }
                                        py += height + 2f;
                                    }
                                }
                            }
                            // Edited shape, drawn per attribute of the copy.
                            if (myINP_DATA.form_データ変更.s_inp.al_pos.Count > 0) {
                                for (num2 = 0; num2 < myINP_DATA.form_データ変更.s_inp.al_attr.Count; num2++) {
                                    str = (string)myINP_DATA.form_データ変更.s_inp.al_attr[num2];
                                    if (str == "A2") {
                                        array3 = new Point[myINP_DATA.form_データ変更.s_inp.al_pos.Count];
                                        for (num2 = 0; num2 < myINP_DATA.form_データ変更.s_inp.al_pos.Count; num2++) {
                                            Program.CALC_座標変換(ref array3[num2], (Program.ITI)myINP_DATA.form_データ変更.s_inp.al_pos[num2]);
                                        }
                                        array = Program.THINS_OUT(array3);
                                        array3 = null;
                                        if (array.Length == 1) {
                                            if (array[0].X >= 0 && array[0].Y >= 0) {
                                                myG.DrawRectangle(myPen, array[0].X, array[0].Y, 1, 1);
                                            }
                                        } else {
                                            myG.DrawLines(myPen, array);
                                        }
                                        // A2 polyline: while the active edit is unfinished, a
                                        // faint segment runs from the last point to ML2_point.
                                        if (!myINP_DATA.form_データ変更.s_line_end && s_pos == inpPos) {
                                            myG.DrawLine(semi_rectPen, array[array.Length - 1].X, array[array.Length - 1].Y, myL.ML2_point.X, myL.ML2_point.Y);
                                        }
                                    }
                                    // A3 polygon: while the active edit is unfinished, ML2_point
                                    // is a temporary last vertex, so the outline follows the
                                    // mouse.
                                    if (str == "A3") {
                                        if (!myINP_DATA.form_データ変更.s_line_end) {
                                            array3 = new Point[myINP_DATA.form_データ変更.s_inp.al_pos.Count + 1];
                                        } else {
                                            array3 = new Point[myINP_DATA.form_データ変更.s_inp.al_pos.Count];
                                        }
                                        for (num2 = 0; num2 < myINP_DATA.form_データ変更.s_inp.al_pos.Count; num2++) {
                                            Program.CALC_座標変換(ref array3[num2], (Program.ITI)myINP_DATA.form_データ変更.s_inp.al_pos[num2]);
                                        }
                                        if (!myINP_DATA.form_データ変更.s_line_end && s_pos == inpPos) {
                                            array3[myINP_DATA.form_データ変更.s_inp.al_pos.Count] = new Point(myL.ML2_point.X, myL.ML2_point.Y);
                                        }
                                        array = Program.THINS_OUT(array3);
                                        array3 = null;
                                        if (array.Length == 1) {
                                            if (array[0].X >= 0 && array[0].Y >= 0) {
                                                myG.DrawRectangle(myPen, array[0].X, array[0].Y, 1, 1);
                                            }
                                        } else if (array.Length == 2) {
                                            myG.DrawLines(myPen, array);
                                        } else {
                                            myG.DrawPolygon(myPen, array);
                                        }
                                    }
                                    // A4 area: the same temporary vertex. The fill is the red
                                    // hatch for the active edit and the edit colour otherwise,
                                    // with the first edge drawn as a line when only three points
                                    // remain.
                                    if (str == "A4") {
                                        if (!myINP_DATA.form_データ変更.s_line_end) {
                                            array3 = new Point[myINP_DATA.form_データ変更.s_inp.al_pos.Count + 1];
                                        } else {
                                            array3 = new Point[myINP_DATA.form_データ変更.s_inp.al_pos.Count];
                                        }
                                        for (num2 = 0; num2 < myINP_DATA.form_データ変更.s_inp.al_pos.Count; num2++) {
                                            Program.CALC_座標変換(ref array3[num2], (Program.ITI)myINP_DATA.form_データ変更.s_inp.al_pos[num2]);
                                        }
                                        if (!myINP_DATA.form_データ変更.s_line_end && s_pos == inpPos) {
                                            array3[myINP_DATA.form_データ変更.s_inp.al_pos.Count] = new Point(myL.ML2_point.X, myL.ML2_point.Y);
                                        }
                                        array = Program.THINS_OUT(array3);
                                        array3 = null;
                                        if (array.Length == 1) {
                                            if (array[0].X >= 0 && array[0].Y >= 0) {
                                                myG.DrawRectangle(myPen, array[0].X, array[0].Y, 1, 1);
                                            }
                                        } else if (array.Length == 2) {
                                            myG.DrawLines(myPen, array);
                                        } else {
                                            if (s_pos == inpPos) {
                                                myG.FillPolygon(brush3, array);
                                            } else {
                                                myG.FillPolygon(solidBrush2, array);
                                            }
                                            if (array.Length == 3) {
                                                array3 = new Point[2];
                                                array3[0] = array[0];
                                                array3[1] = array[1];
                                                myG.DrawLines(myPen, array3);
                                            }
                                        }
                                    }
                                }
                                array = null;
                                // The edited shape is the last thing drawn for this record.
                                // Inactive edits stop here, which also skips the file, icon and
                                // alignment steps below.
                                if (s_pos != inpPos) {
                                    continue;
                                }
                                // The active edit shows vertex rings and fills s_apt only when
                                // s_op is 10, entry is finished and no back click (s_戻しクリック) is
                                // pending; otherwise s_apt is cleared.
                                if (myINP_DATA.form_データ変更.s_戻しクリック || myINP_DATA.form_データ変更.s_op != 10 || !myINP_DATA.form_データ変更.s_line_end) {
                                    myINP_DATA.form_データ変更.s_apt = null;
                                    continue;
                                }
                                myINP_DATA.form_データ変更.s_apt = new Point[myINP_DATA.form_データ変更.s_inp.al_pos.Count];
                                for (num2 = 0; num2 < myINP_DATA.form_データ変更.s_inp.al_pos.Count; num2++) {
                                    Program.CALC_座標変換(ref myINP_DATA.form_データ変更.s_apt[num2], (Program.ITI)myINP_DATA.form_データ変更.s_inp.al_pos[num2]);
                                }
                                num2 = myL.i_change_size;
                                foreach (Point pt in myINP_DATA.form_データ変更.s_apt) {
                                    myG.DrawEllipse(rectPen, pt.X - num2, pt.Y - num2, num2 * 2, num2 * 2);
                                }
                                continue;
                            }
                            // File preview for a B1 copy with a file and a non-zero anchor, sized
                            // like stored file records but drawn from a thumbnail at px, py.
                            if (myINP_DATA.form_データ変更.s_inp.w_attr == "B1" && myINP_DATA.form_データ変更.s_inp.file_name != "" && myINP_DATA.form_データ変更.s_inp.IDO.BYO10000 != 0L && myINP_DATA.form_データ変更.s_inp.KEIDO.BYO10000 != 0L) {
                                str = Path.GetExtension(myINP_DATA.form_データ変更.s_inp.file_name).TrimStart('.');
                                if (!Program.IS_画像拡張子(str)) {
                                    bitmap = Program.SET_Extension_to_Image(myINP_DATA.form_データ変更.s_inp.file_name);
                                    if (bitmap.Height > bitmap.Width) {
                                        num2 = (int)myFont2.Size;
                                        num3 = num2 * bitmap.Width / bitmap.Height;
                                    } else {
                                        num3 = (int)myFont2.Size;
                                        num2 = num3 * bitmap.Height / bitmap.Width;
                                    }
                                    thumbnailImage = bitmap.GetThumbnailImage(num3, num2, null, IntPtr.Zero);
                                    myG.DrawImage(thumbnailImage, px - thumbnailImage.Width / 2, py - thumbnailImage.Height / 2, (float)thumbnailImage.Width, (float)thumbnailImage.Height);
                                } else {
                                    // The copy follows the same i_image modes as stored pictures.
                                    // Mode 1 disposes its thumbnail and bitmap once drawn.
                                    switch (myL.i_image) {
                                    case 1:
                                        using (var photo = Image.FromFile(myINP_DATA.form_データ変更.s_inp.file_name)) {
                                            bitmap = new Bitmap(photo);
                                        }
                                        if (bitmap.Height > bitmap.Width) {
                                            num2 = (int)myFont2.Size;
                                            num3 = num2 * bitmap.Width / bitmap.Height;
                                        } else {
                                            num3 = (int)myFont2.Size;
                                            num2 = num3 * bitmap.Height / bitmap.Width;
                                        }
                                        thumbnailImage = bitmap.GetThumbnailImage(num3, num2, null, IntPtr.Zero);
                                        myG.DrawImage(thumbnailImage, px - thumbnailImage.Width / 2, py - thumbnailImage.Height / 2, (float)thumbnailImage.Width, (float)thumbnailImage.Height);
                                        thumbnailImage.Dispose();
                                        bitmap.Dispose();
                                        break;
                                    case 2:
                                        if (myINP_DATA.form_データ変更.s_inp.form_画像表示 != null) {
                                            myG.DrawLine(darkorchid_rectCrossPen, px, py, (float)(myINP_DATA.form_データ変更.s_inp.p_form_画像表示.X - Location.X), (float)(myINP_DATA.form_データ変更.s_inp.p_form_画像表示.Y - Location.Y));
                                        }
                                        myG.FillEllipse(myBrush5, myINP_DATA.form_データ変更.s_inp.kiten.X - 2, myINP_DATA.form_データ変更.s_inp.kiten.Y - 2, 4, 4);
                                        break;
                                    // Mode 3 for the copy: the thumbnail joins the gallery under
                                    // the record's index, with the same column wrap.
                                    case 3:
                                        if (myINP_DATA.form_データ変更.s_inp.form_画像表示 == null) {
                                            myG.FillEllipse(myBrush5, myINP_DATA.form_データ変更.s_inp.kiten.X - 2, myINP_DATA.form_データ変更.s_inp.kiten.Y - 2, 4, 4);
                                            myIMAGE = new Program.IMAGE();
                                            myIMAGE.pos = inpPos;
                                            myIMAGE.image = new Bitmap(Image.FromFile(myINP_DATA.form_データ変更.s_inp.file_name));
                                            num2 = myL.i_image_thumbnail_size * myIMAGE.image.Height / myIMAGE.image.Width;
                                            myIMAGE.myThumbnail = myIMAGE.image.GetThumbnailImage(myL.i_image_thumbnail_size, num2, null, IntPtr.Zero);
                                            if (myL.b_印刷イメージ && myL.st_PrinterName != "") {
                                                if (thumbPos.Y + num2 + 2 > myL.r_md.Height - 100 && al_image.Count != 0) {
                                                    thumbPos.X += myL.i_image_thumbnail_size;
                                                    thumbPos.Y = myL.iw_top + 1;
                                                }
                                            } else if (thumbPos.Y + num2 + 2 > Height - 100 && al_image.Count != 0) {
                                                thumbPos.X += myL.i_image_thumbnail_size;
                                                thumbPos.Y = 0;
                                            }
                                            myIMAGE.iti = new Point(thumbPos.X + 1, thumbPos.Y + 1);
                                            myIMAGE.size.X = myL.i_image_thumbnail_size;
                                            myIMAGE.size.Y = num2;
                                            myIMAGE.file_name = myINP_DATA.form_データ変更.s_inp.file_name;
                                            thumbPos.Y += num2;
                                            al_image.Add(myIMAGE);
                                        }
                                        break;
                                    }
                                }
                            }
                            // Icon preview for the copy, with the same sorted lookup and size
                            // precedence as stored icons, drawn at the copy's anchor.
                            if ((myINP_DATA.form_データ変更.s_inp.flag & 4) == 4 && myINP_DATA.form_データ変更.s_inp.w_attr != "B1" && (myINP_DATA.form_データ変更.s_inp.w_attr == "" || (myINP_DATA.form_データ変更.s_inp.w_attr != "" && myINP_DATA.form_データ変更.s_inp.w_attr.Substring(0, 1) != "C")) && myINP_DATA.form_データ変更.s_inp.IDO.BYO10000 != 0L && myINP_DATA.form_データ変更.s_inp.KEIDO.BYO10000 != 0L) {
                                iconSize = (int)myFont2.Size;
                                if (myINP_DATA.form_データ変更.s_inp.icon.image != null) {
                                    foreach (Program.ICON myICON in myL.al_ICON) {
                                        if (myICON.no >= myINP_DATA.form_データ変更.s_inp.icon.no) {
                                            if (myICON.no > myINP_DATA.form_データ変更.s_inp.icon.no || myICON.min_scale != 0 && myL.i_scale < myICON.min_scale || myICON.max_scale != 0 && myL.i_scale > myICON.max_scale) {
                                                break;
                                            }
                                            if (myICON.disp_size != 0) {
                                                iconSize = myICON.disp_size;
                                            }
                                            if (myINP_DATA.form_データ変更.s_inp.icon.disp_size != 0) {
                                                iconSize = myINP_DATA.form_データ変更.s_inp.icon.disp_size;
                                            }
                                            if ((myINP_DATA.form_データ変更.s_inp.icon.min_scale != 0 && myL.i_scale < myINP_DATA.form_データ変更.s_inp.icon.min_scale) || (myINP_DATA.form_データ変更.s_inp.icon.max_scale != 0 && myL.i_scale < myINP_DATA.form_データ変更.s_inp.icon.max_scale)) {
                                                break;
                                            }
                                            if (myINP_DATA.form_データ変更.s_inp.icon.image.Height > myINP_DATA.form_データ変更.s_inp.icon.image.Width) {
                                                num2 = iconSize;
                                                num3 = num2 * myINP_DATA.form_データ変更.s_inp.icon.image.Width / myINP_DATA.form_データ変更.s_inp.icon.image.Height;
                                            } else {
                                                num3 = iconSize;
                                                num2 = num3 * myINP_DATA.form_データ変更.s_inp.icon.image.Height / myINP_DATA.form_データ変更.s_inp.icon.image.Width;
                                            }
                                            px = py = 0f;
                                            Program.CALC_座標変換(ref px, ref py, myINP_DATA.form_データ変更.s_inp.KEIDO.BYO10000, myINP_DATA.form_データ変更.s_inp.IDO.BYO10000);
                                            myG.DrawImage(myINP_DATA.form_データ変更.s_inp.icon.image, px - num3 / 2, py - num2 / 2, (float)num3, (float)num2);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Alignment marker for input records (INT[0] 0 entries). Here b_整形 is set
                        // only when INT[3] is 1, and the dot uses i_座標点半径.
                        myINP_DATA.b_整形 = false;
                        if (s_form_整列 != null) {
                            foreach (Program.QUEUE selQUEUE in s_form_整列.s_選択ID) {
                                if (selQUEUE.INT[0] == 0 && !(selQUEUE.STR[0] != myINP_DATA.data_class) && selQUEUE.INT[3] == 1) {
                                    num2 = 0;
                                    foreach (Program.QUEUE targetQUEUE in s_form_整列.s_対象ID) {
                                        if (targetQUEUE.INT[0] == 0 && targetQUEUE.INT[1] == myINP_DATA.データ番号) {
                                            num2 = 1;
                                            break;
                                        }
                                    }
                                    if (num2 == 1) {
                                        solidBrush = myBrush;
                                    } else {
                                        solidBrush = new SolidBrush(myL.c_change_kiten_color);
                                    }
                                    myG.FillEllipse(solidBrush, myINP_DATA.kiten.X - myL.i_座標点半径, myINP_DATA.kiten.Y - myL.i_座標点半径, myL.i_座標点半径 * 2, myL.i_座標点半径 * 2);
                                    myINP_DATA.b_整形 = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Disp_助け合い2 runs after every layer, so what it draws lies over all records.
                Disp_助け合い2(myG);
                // Anchor dots for every listed input record when s_kiten_disp is on. With a menu
                // detail active, only KIND 2 details apply, and only to records of the detail's
                // class.
                if (s_kiten_disp && !myL.b_入力データ非表示 && (s_メニュー明細 == null || (s_メニュー明細 != null && s_メニュー明細.KIND == 2))) {
                    foreach (Program.QUEUE myQUEUE4 in myL.al_表示順) {
                        if (myQUEUE4.al.Count == 0 || myQUEUE4.INT[1] == 1) {
                            continue;
                        }
                        foreach (int kitenPos in myQUEUE4.al) {
                            myINP_DATA = (Program.INP_DATA)myL.al_DATA[kitenPos];
                            if (!(myINP_DATA.w_attr.Substring(0, 1) == "C") && myINP_DATA.manage_pos != -1) {
                                if (s_メニュー明細 == null || !(s_メニュー明細.ID != myINP_DATA.data_class)) {
                                    num2 = Program.SET_INP_MANAGE_POS(myINP_DATA.data_class);
                                    if (num2 != -1) {
                                        myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[num2];
                                        if (CheckInpID(myINP_MANAGE)) {
                                            // Normally c_change_kiten_color. With a data-change
                                            // copy open, grey when the copy's rounded anchor
                                            // differs and blue when it matches.
                                            if (myINP_DATA.form_データ変更 == null) {
                                                solidBrush = new SolidBrush(myL.c_change_kiten_color);
                                                myG.FillEllipse(solidBrush, myINP_DATA.kiten.X - myL.i_座標点半径, myINP_DATA.kiten.Y - myL.i_座標点半径, myL.i_座標点半径 * 2, myL.i_座標点半径 * 2);
                                            } else {
                                                px = py = 0f;
                                                Program.CALC_座標変換(ref px, ref py, myINP_DATA.form_データ変更.s_inp.KEIDO.BYO10000, myINP_DATA.form_データ変更.s_inp.IDO.BYO10000);
                                                if (myINP_DATA.kiten.X != (int)Math.Round((double)px) || myINP_DATA.kiten.Y != (int)Math.Round((double)py)) {
                                                    myG.FillEllipse(myBrush4, myINP_DATA.kiten.X - myL.i_座標点半径, myINP_DATA.kiten.Y - myL.i_座標点半径, myL.i_座標点半径 * 2, myL.i_座標点半径 * 2);
                                                } else {
                                                    myG.FillEllipse(myBrush3, myINP_DATA.kiten.X - myL.i_座標点半径, myINP_DATA.kiten.Y - myL.i_座標点半径, myL.i_座標点半径 * 2, myL.i_座標点半径 * 2);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Preview of a new record from the data-entry form, in the font Set_フォントアイコンサイズ
                // gives for its copy.
                if (s_form_データ入力 != null) {
                    myFont2 = Program.Set_フォントアイコンサイズ(s_form_データ入力.s_inp);
                    if (s_form_データ入力.s_inp.IDO.BYO10000 != 0L && s_form_データ入力.s_inp.KEIDO.BYO10000 != 0L && s_form_データ入力.s_inp.w_attr != "B1" && (s_form_データ入力.s_inp.w_attr == "" || (s_form_データ入力.s_inp.w_attr != "" && s_form_データ入力.s_inp.w_attr.Substring(0, 1) != "C")) && s_form_データ入力.s_inp.al_name.Count > 0) {
                        px = py = 0f;
                        Program.CALC_座標変換(ref px, ref py, s_form_データ入力.s_inp.KEIDO.BYO10000, s_form_データ入力.s_inp.IDO.BYO10000);
                        // A red marker at the anchor, shown only while no existing record is
                        // targeted (s_pos -1).
                        if (s_pos == -1) {
                            myG.DrawRectangle(rectPen, px, py, 1f, 1f);
                        }
                        if (s_form_データ入力.s_inp.det.alpha != -1) {
                            if (s_form_データ入力.s_inp.det.RotateTransform == 0) {
                                if (s_form_データ入力.s_inp.det.DirectionVertical == 1) {
                                    stringFormat = new StringFormat();
                                    stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                    height = myFont2.Size;
                                    px -= height / 2f;
                                    foreach (Program.TEXT nameTEXT in s_form_データ入力.s_inp.al_name) {
                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px, py, stringFormat);
                                        bytes = Encoding.GetEncoding(932).GetBytes(nameTEXT.VALUE);
                                        // Vertical lines advance by font size plus 2 for each name
                                        // and for each extra line Program.改行カウント counts in its
                                        // code page 932 bytes.
                                        px += (height + 2f) * Program.改行カウント(bytes);
                                        px += height + 2f;
                                    }
                                } else {
                                    height = myFont2.GetHeight(myG);
                                    py -= height / 2f;
                                    foreach (Program.TEXT nameTEXT in Form_sydaVia.s_form_データ入力.s_inp.al_name) {
                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px, py);
                                        bytes = Encoding.GetEncoding(932).GetBytes(nameTEXT.VALUE);
                                        py += (height + 2f) * Program.改行カウント(bytes);
                                        py += height + 2f;
                                    }
                                }
                            } else {
                                myG.TranslateTransform(px, py);
                                ty = tx = 0f;
                                myG.RotateTransform((float)Form_sydaVia.s_form_データ入力.s_inp.det.RotateTransform);
                                if (Form_sydaVia.s_form_データ入力.s_inp.det.DirectionVertical == 1) {
                                    stringFormat = new StringFormat();
                                    stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                                    height = myFont2.Size;
                                    tx -= height / 2f;
                                    foreach (Program.TEXT nameTEXT in Form_sydaVia.s_form_データ入力.s_inp.al_name) {
                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, tx, ty, stringFormat);
                                        bytes = Encoding.GetEncoding(932).GetBytes(nameTEXT.VALUE);
                                        tx += (height + 2f) * Program.改行カウント(bytes);
                                        tx += height + 2f;
                                    }
                                } else {
                                    height = myFont2.GetHeight(myG);
                                    ty -= height / 2f;
                                    foreach (Program.TEXT nameTEXT in Form_sydaVia.s_form_データ入力.s_inp.al_name) {
                                        myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, tx, ty);
                                        bytes = Encoding.GetEncoding(932).GetBytes(nameTEXT.VALUE);
                                        ty += (height + 2f) * Program.改行カウント(bytes);
                                        ty += height + 2f;
                                    }
                                }
                                myG.ResetTransform();
                            }
                        } else {
                            height = myFont2.GetHeight(myG);
                            py -= height / 2f;
                            foreach (Program.TEXT nameTEXT in s_form_データ入力.s_inp.al_name) {
                                myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px, py);
                                bytes = Encoding.GetEncoding(932).GetBytes(nameTEXT.VALUE);
                                py += (height + 2f) * Program.改行カウント(bytes);
                                for (num3 = 0; num3 < bytes.Length - 1; num3++) {
                                    if (bytes[num3] == 13 && bytes[num3 + 1] == 10) {
                                        py += height + 2f;
                                    }
                                }
                                py += height + 2f;
                            }
                        }
                    }
                    // s_apt is cleared first and set again only once entry is finished.
                    Form_sydaVia.s_form_データ入力.s_apt = null;
                    if (Form_sydaVia.s_form_データ入力.s_inp.al_pos.Count > 0) {
                        // Lines (s_face off) are drawn as a polyline with a rubber band. Areas
                        // (s_face on) get one extra slot for ML2_point while entry is unfinished
                        // and no record is targeted, so the polygon follows the mouse.
                        if (!Form_sydaVia.s_form_データ入力.s_face) {
                            array = new Point[s_form_データ入力.s_inp.al_pos.Count];
                        } else if (!s_form_データ入力.s_line_end && s_pos == -1) {
                            array = new Point[s_form_データ入力.s_inp.al_pos.Count + 1];
                        } else {
                            array = new Point[s_form_データ入力.s_inp.al_pos.Count];
                        }
                        for (num2 = 0; num2 < s_form_データ入力.s_inp.al_pos.Count; num2++) {
                            Program.CALC_座標変換(ref array[num2], (Program.ITI)s_form_データ入力.s_inp.al_pos[num2]);
                        }
                        if (!s_form_データ入力.s_face) {
                            if (array.Length == 1) {
                                if (array[0].X >= 0 && array[0].Y >= 0) {
                                    myG.DrawRectangle(rectPen, array[0].X, array[0].Y, 1, 1);
                                }
                            } else {
                                myG.DrawLines(rectPen, array);
                            }
                            if (!s_form_データ入力.s_line_end && s_pos == -1) {
                                myG.DrawLine(semi_rectPen, array[array.Length - 1].X, array[array.Length - 1].Y, myL.ML2_point.X, myL.ML2_point.Y);
                            }
                        } else {
                            if (!s_form_データ入力.s_line_end && s_pos == -1) {
                                array[s_form_データ入力.s_inp.al_pos.Count].X = myL.ML2_point.X;
                                array[s_form_データ入力.s_inp.al_pos.Count].Y = myL.ML2_point.Y;
                            }
                            if (array.Length == 1 && array[0].X >= 0 && array[0].Y >= 0) {
                                myG.DrawRectangle(rectPen, array[0].X, array[0].Y, 1, 1);
                            }
                            if (array.Length == 2) {
                                myG.DrawLines(rectPen, array);
                            }
                            if (array.Length > 2) {
                                // Filled areas use the red hatch, with the first edge drawn as a
                                // line when only three points exist. Unfilled areas are outlined.
                                if (s_form_データ入力.s_face_fill) {
                                    myG.FillPolygon(brush3, array);
                                    if (array.Length == 3) {
                                        array3 = new Point[2];
                                        array3[0] = array[0];
                                        array3[1] = array[1];
                                        myG.DrawLines(rectPen, array3);
                                    }
                                } else {
                                    myG.DrawPolygon(rectPen, array);
                                }
                            }
                        }
                        // Finished entry: vertex rings of radius i_座標点半径, with the screen points
                        // kept in the form's s_apt.
                        if (s_form_データ入力.s_line_end) {
                            s_form_データ入力.s_apt = new Point[s_form_データ入力.s_inp.al_pos.Count];
                            for (num2 = 0; num2 < s_form_データ入力.s_inp.al_pos.Count; num2++) {
                                Program.CALC_座標変換(ref s_form_データ入力.s_apt[num2], (Program.ITI)s_form_データ入力.s_inp.al_pos[num2]);
                            }
                            num2 = myL.i_座標点半径;
                            foreach (Point pt in s_form_データ入力.s_apt) {
                                myG.DrawEllipse(rectPen, pt.X - num2, pt.Y - num2, num2 * 2, num2 * 2);
                            }
                        }
                    }
                    // File preview of the new record: kiten is set on the form's copy so the
                    // thumbnail leader line at the end can start from it.
                    if (s_form_データ入力.s_inp.w_attr == "B1" && s_form_データ入力.s_inp.file_name != "" && s_form_データ入力.s_inp.IDO.BYO10000 != 0L && s_form_データ入力.s_inp.KEIDO.BYO10000 != 0L) {
                        px = py = 0f;
                        Program.CALC_座標変換(ref px, ref py, s_form_データ入力.s_inp.KEIDO.BYO10000, s_form_データ入力.s_inp.IDO.BYO10000);
                        s_form_データ入力.s_inp.kiten = new Point((int)px, (int)py);
                        str = Path.GetExtension(s_form_データ入力.s_inp.file_name).TrimStart('.');
                        if (!Program.IS_画像拡張子(str)) {
                            bitmap = Program.SET_Extension_to_Image(s_form_データ入力.s_inp.file_name);
                            if (s_form_データ入力.s_inp.data_class == "") {
                                if (bitmap.Height > bitmap.Width) {
                                    num2 = (int)myFont2.Size;
                                    num3 = num2 * bitmap.Width / bitmap.Height;
                                } else {
                                    num3 = (int)myFont2.Size;
                                    num2 = num3 * bitmap.Height / bitmap.Width;
                                }
                            } else if (bitmap.Height > bitmap.Width) {
                                num2 = (int)myFont2.Size;
                                num3 = num2 * bitmap.Width / bitmap.Height;
                            } else {
                                num3 = (int)myFont2.Size;
                                num2 = num3 * bitmap.Height / bitmap.Width;
                            }
                            thumbnailImage = bitmap.GetThumbnailImage(num3, num2, null, IntPtr.Zero);
                            myG.DrawImage(thumbnailImage, px - thumbnailImage.Width / 2, py - thumbnailImage.Height / 2, (float)thumbnailImage.Width, (float)thumbnailImage.Height);
                        } else {
                            switch (myL.i_image) {
                            case 1:
                                using (var photo = Image.FromFile(s_form_データ入力.s_inp.file_name)) {
                                    bitmap = new Bitmap(photo);
                                }
                                if (bitmap.Height > bitmap.Width) {
                                    num2 = (int)myFont2.Size;
                                    num3 = num2 * bitmap.Width / bitmap.Height;
                                } else {
                                    num3 = (int)myFont2.Size;
                                    num2 = num3 * bitmap.Height / bitmap.Width;
                                }
                                thumbnailImage = bitmap.GetThumbnailImage(num3, num2, null, IntPtr.Zero);
                                myG.DrawImage(thumbnailImage, px - thumbnailImage.Width / 2, py - thumbnailImage.Height / 2, (float)thumbnailImage.Width, (float)thumbnailImage.Height);
                                thumbnailImage.Dispose();
                                bitmap.Dispose();
                                break;
                            // Mode 2: leader line to the picture window and a dot. The window is
                            // opened once with s_proc 1 and s_pos -1, since the record is not
                            // stored yet.
                            case 2:
                                myG.DrawLine(darkorchid_rectCrossPen, px, py, (float)(s_form_データ入力.s_inp.p_form_画像表示.X - Location.X), (float)(s_form_データ入力.s_inp.p_form_画像表示.Y - Location.Y));
                                myG.FillEllipse(myBrush5, s_form_データ入力.s_inp.kiten.X - 2, s_form_データ入力.s_inp.kiten.Y - 2, 4, 4);
                                if (s_form_データ入力.s_inp.form_画像表示 == null) {
                                    s_form_データ入力.s_inp.form_画像表示 = new 画像表示();
                                    s_form_データ入力.s_inp.form_画像表示.s_proc = 1;
                                    s_form_データ入力.s_inp.form_画像表示.s_pos = -1;
                                    s_form_データ入力.s_inp.form_画像表示.s_filename = s_form_データ入力.s_inp.file_name;
                                    s_form_データ入力.s_inp.form_画像表示.Show();
                                }
                                break;
                            case 3:
                                if (s_form_データ入力.s_inp.form_画像表示 == null) {
                                    myG.FillEllipse(myBrush5, s_form_データ入力.s_inp.kiten.X - 2, s_form_データ入力.s_inp.kiten.Y - 2, 4, 4);
                                    myIMAGE = new Program.IMAGE();
                                    // pos -1 tells the gallery loop below that this thumbnail
                                    // belongs to the data-entry form's copy.
                                    myIMAGE.pos = -1;
                                    myIMAGE.image = new Bitmap(Image.FromFile(s_form_データ入力.s_inp.file_name));
                                    num2 = myL.i_image_thumbnail_size * myIMAGE.image.Height / myIMAGE.image.Width;
                                    myIMAGE.myThumbnail = myIMAGE.image.GetThumbnailImage(myL.i_image_thumbnail_size, num2, null, IntPtr.Zero);
                                    if (myL.b_印刷イメージ && myL.st_PrinterName != "") {
                                        if (thumbPos.Y + num2 + 2 > myL.r_md.Height - 100 && al_image.Count != 0) {
                                            thumbPos.X += myL.i_image_thumbnail_size;
                                            thumbPos.Y = myL.iw_top + 1;
                                        }
                                    } else if (thumbPos.Y + num2 + 2 > Height - 100 && al_image.Count != 0) {
                                        thumbPos.X += myL.i_image_thumbnail_size;
                                        thumbPos.Y = 0;
                                    }
                                    myIMAGE.iti = new Point(thumbPos.X + 1, thumbPos.Y + 1);
                                    myIMAGE.size.X = myL.i_image_thumbnail_size;
                                    myIMAGE.size.Y = num2;
                                    myIMAGE.file_name = s_form_データ入力.s_inp.file_name;
                                    thumbPos.Y += num2;
                                    al_image.Add(myIMAGE);
                                }
                                break;
                            }
                        }
                    }
                    // Icon preview of the new record, with the same lookup as edited copies.
                    if ((s_form_データ入力.s_inp.flag & 4) == 4 && s_form_データ入力.s_inp.w_attr != "B1" && (s_form_データ入力.s_inp.w_attr == "" || (s_form_データ入力.s_inp.w_attr != "" && s_form_データ入力.s_inp.w_attr.Substring(0, 1) != "C")) && s_form_データ入力.s_inp.IDO.BYO10000 != 0L && s_form_データ入力.s_inp.KEIDO.BYO10000 != 0L) {
                        iconSize = (int)myFont2.Size;
                        if (s_form_データ入力.s_inp.icon.image != null) {
                            foreach (Program.ICON myICON in myL.al_ICON) {
                                if (myICON.no >= s_form_データ入力.s_inp.icon.no) {
                                    if (myICON.no > s_form_データ入力.s_inp.icon.no || myICON.min_scale != 0 && myL.i_scale < myICON.min_scale || myICON.max_scale != 0 && myL.i_scale > myICON.max_scale) {
                                        break;
                                    }
                                    if (myICON.disp_size != 0) {
                                        iconSize = myICON.disp_size;
                                    }
                                    if (s_form_データ入力.s_inp.icon.disp_size != 0) {
                                        iconSize = s_form_データ入力.s_inp.icon.disp_size;
                                    }
                                    if ((s_form_データ入力.s_inp.icon.min_scale != 0 && myL.i_scale < s_form_データ入力.s_inp.icon.min_scale) || (s_form_データ入力.s_inp.icon.max_scale != 0 && myL.i_scale < s_form_データ入力.s_inp.icon.max_scale)) {
                                        break;
                                    }
                                    if (s_form_データ入力.s_inp.icon.image.Height > s_form_データ入力.s_inp.icon.image.Width) {
                                        num2 = iconSize;
                                        num3 = num2 * s_form_データ入力.s_inp.icon.image.Width / s_form_データ入力.s_inp.icon.image.Height;
                                    } else {
                                        num3 = iconSize;
                                        num2 = num3 * s_form_データ入力.s_inp.icon.image.Height / s_form_データ入力.s_inp.icon.image.Width;
                                    }
                                    px = py = 0f;
                                    Program.CALC_座標変換(ref px, ref py, s_form_データ入力.s_inp.KEIDO.BYO10000, s_form_データ入力.s_inp.IDO.BYO10000);
                                    myG.DrawImage(s_form_データ入力.s_inp.icon.image, px - num3 / 2, py - num2 / 2, (float)num3, (float)num2);
                                    break;
                                }
                            }
                        }
                    }
                }
                // Preview from the background data-entry form. The font comes from the layer of
                // its data_class when that is set; otherwise myFont2 keeps its last value.
                if (s_form_背景データ入力 != null) {
                    if (s_form_背景データ入力.s_disp.data_class != "") {
                        myDISP_MANAGE = (Program.DISP_MANAGE)myL.al_DISP_MANAGE[Program.SET_DISP_MANAGE_POS(s_form_背景データ入力.s_disp.data_class)];
                        myFont2 = new Font(myDISP_MANAGE.Font.Name, myDISP_MANAGE.Font.Size, myDISP_MANAGE.Font.Style);
                    }
                    if (s_form_背景データ入力.s_disp.IDO.BYO10000 != 0L && s_form_背景データ入力.s_disp.KEIDO.BYO10000 != 0L) {
                        px = py = 0f;
                        Program.CALC_座標変換(ref px, ref py, s_form_背景データ入力.s_disp.KEIDO.BYO10000, s_form_背景データ入力.s_disp.IDO.BYO10000);
                        // A red marker at the anchor while no stored background is being edited.
                        if (s_haikei_pos == -1) {
                            myG.DrawRectangle(rectPen, px, py, 1f, 1f);
                        }
                        height = myFont2.GetHeight(myG);
                        py -= height / 2f;
                        foreach (Program.TEXT nameTEXT in s_form_背景データ入力.s_disp.al_name) {
                            myG.DrawString(nameTEXT.VALUE, myFont2, myBrush, px, py);
                            bytes = Encoding.GetEncoding(932).GetBytes(nameTEXT.VALUE);
                            py += (height + 2f) * Program.改行カウント(bytes);
                            py += height + 2f;
                        }
                    }
                    // Its shape is a polyline, with a rubber band to ML2_point while unfinished
                    // and vertex rings once finished.
                    if (s_form_背景データ入力.s_disp.al_pos.Count > 0) {
                        if (!s_form_背景データ入力.s_line_end && s_haikei_pos == -1) {
                            array = new Point[s_form_背景データ入力.s_disp.al_pos.Count + 1];
                        } else {
                            array = new Point[s_form_背景データ入力.s_disp.al_pos.Count];
                        }
                        for (num2 = 0; num2 < s_form_背景データ入力.s_disp.al_pos.Count; num2++) {
                            Program.CALC_座標変換(ref array[num2], (Program.ITI)s_form_背景データ入力.s_disp.al_pos[num2]);
                        }
                        if (!s_form_背景データ入力.s_line_end && s_haikei_pos == -1) {
                            array[s_form_背景データ入力.s_disp.al_pos.Count].X = myL.ML2_point.X;
                            array[s_form_背景データ入力.s_disp.al_pos.Count].Y = myL.ML2_point.Y;
                        }
                        if (array.Length == 1) {
                            if (array[0].X >= 0 && array[0].Y >= 0) {
                                myG.DrawRectangle(rectPen, array[0].X, array[0].Y, 1, 1);
                            }
                        } else {
                            myG.DrawLines(rectPen, array);
                        }
                        if (s_form_背景データ入力.s_line_end) {
                            s_form_背景データ入力.s_apt = new Point[s_form_背景データ入力.s_disp.al_pos.Count];
                            for (num2 = 0; num2 < s_form_背景データ入力.s_disp.al_pos.Count; num2++) {
                                Program.CALC_座標変換(ref s_form_背景データ入力.s_apt[num2], (Program.ITI)s_form_背景データ入力.s_disp.al_pos[num2]);
                            }
                            num2 = myL.i_座標点半径;
                            foreach (Point pt in s_form_背景データ入力.s_apt) {
                                myG.DrawEllipse(myPen2, pt.X - num2, pt.Y - num2, num2 * 2, num2 * 2);
                            }
                        } else {
                            s_form_背景データ入力.s_apt = null;
                        }
                    }
                }
                // Thumbnail gallery: each thumbnail gets a leader line from its record's anchor to
                // its centre, the image and a border.
                if (al_image.Count > 0) {
                    for (num = 0; num < al_image.Count; num++) {
                        var image4 = (Program.IMAGE)al_image[num];
                        // pos -1 takes the anchor from the data-entry form's copy; other values
                        // index al_DATA.
                        if (image4.pos == -1) {
                            str = Path.GetFileName(image4.file_name);
                            num2 = str.LastIndexOf(".");
                            if (num2 != -1) {
                                str = str.Substring(0, num2);
                            }
                            myG.DrawLine(darkorchid_rectCrossPen, s_form_データ入力.s_inp.kiten.X, s_form_データ入力.s_inp.kiten.Y, image4.iti.X + image4.myThumbnail.Width / 2, image4.iti.Y + image4.myThumbnail.Height / 2);
                            myG.DrawImage(image4.myThumbnail, image4.iti.X, image4.iti.Y, image4.myThumbnail.Width, image4.myThumbnail.Height);
                            myG.DrawRectangle(darkorchid_rectCrossPen, image4.iti.X - 1, image4.iti.Y - 1, image4.myThumbnail.Width, image4.myThumbnail.Height);
                            var sizeF = myG.MeasureString(str, myFont2);
                            // The file name without extension is written over the thumbnail only
                            // when it fits within the thumbnail's width.
                            if (image4.myThumbnail.Width >= (int)sizeF.Width) {
                                myG.DrawString(str, myFont2, myBrush, (float)image4.iti.X, (float)image4.iti.Y);
                            }
                        } else {
                            myINP_DATA = (Program.INP_DATA)myL.al_DATA[image4.pos];
                            string value = Path.GetFileName(image4.file_name);
                            num2 = value.LastIndexOf(".");
                            if (num2 != -1) {
                                value = value.Substring(0, num2);
                            }
                            myG.DrawLine(darkorchid_rectCrossPen, myINP_DATA.kiten.X, myINP_DATA.kiten.Y, image4.iti.X + image4.myThumbnail.Width / 2, image4.iti.Y + image4.myThumbnail.Height / 2);
                            myG.DrawImage(image4.myThumbnail, image4.iti.X, image4.iti.Y, image4.myThumbnail.Width, image4.myThumbnail.Height);
                            myG.DrawRectangle(darkorchid_rectCrossPen, image4.iti.X - 1, image4.iti.Y - 1, image4.myThumbnail.Width, image4.myThumbnail.Height);
                            SizeF sizeF = myG.MeasureString(value, myFont2);
                            if (image4.myThumbnail.Width >= (int)sizeF.Width) {
                                myG.DrawString(value, myFont2, myBrush, (float)image4.iti.X, (float)image4.iti.Y);
                            }
                        }
                    }
                }
                // Text-input preview: line s_line of s_al is drawn at s_iti in the font of layer
                // s_ID after Program.Replace_EXCEL_String, with a small red dot. This only happens
                // when the form is enabled and every value is set.
                if (s_form_テキスト入力 != null && s_form_テキスト入力.s_b_有効CB && s_form_テキスト入力.s_line != -1 && s_form_テキスト入力.s_al.Count > s_form_テキスト入力.s_line && s_form_テキスト入力.s_ID != "" && s_form_テキスト入力.s_iti.ido != 0L && s_form_テキスト入力.s_iti.keido != 0L) {
                    myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[Program.SET_INP_MANAGE_POS(s_form_テキスト入力.s_ID)];
                    myFont2 = new Font(myINP_MANAGE.Font.Name, myINP_MANAGE.Font.Size, myINP_MANAGE.Font.Style);
                    px = py = 0f;
                    Program.CALC_座標変換(ref px, ref py, s_form_テキスト入力.s_iti.keido, s_form_テキスト入力.s_iti.ido);
                    height = myFont2.GetHeight(myG);
                    py -= height / 2f;
                    str = (string)s_form_テキスト入力.s_al[s_form_テキスト入力.s_line];
                    Program.Replace_EXCEL_String(ref str);
                    myG.DrawString(str, myFont2, myBrush, px, py);
                    myG.FillEllipse(myBrush, px, py, 2f, 2f);
                }
                // The same for the second text-input form.
                if (s_form_テキスト入力_2 != null && s_form_テキスト入力_2.s_b_有効CB && s_form_テキスト入力_2.s_line != -1 && s_form_テキスト入力_2.s_al.Count > s_form_テキスト入力_2.s_line && s_form_テキスト入力_2.s_ID != "" && s_form_テキスト入力_2.s_iti.ido != 0L && s_form_テキスト入力_2.s_iti.keido != 0L) {
                    myINP_MANAGE = (Program.INP_MANAGE)myL.al_ID[Program.SET_INP_MANAGE_POS(s_form_テキスト入力_2.s_ID)];
                    myFont2 = new Font(myINP_MANAGE.Font.Name, myINP_MANAGE.Font.Size, myINP_MANAGE.Font.Style);
                    px = py = 0f;
                    Program.CALC_座標変換(ref px, ref py, s_form_テキスト入力_2.s_iti.keido, s_form_テキスト入力_2.s_iti.ido);
                    height = myFont2.GetHeight(myG);
                    py -= height / 2f;
                    str = (string)s_form_テキスト入力_2.s_al[s_form_テキスト入力_2.s_line];
                    Program.Replace_EXCEL_String(ref str);
                    myG.DrawString(str, myFont2, myBrush, px, py);
                    myG.FillEllipse(myBrush, px, py, 2f, 2f);
                }
                // Drag rectangle between ML_point and ML2_point, normalised by Program.HANI_SITEI.
                if (myL.ML_on) {
                    Rectangle rectangle3 = Program.HANI_SITEI(myL.ML_point, myL.ML2_point);
                    myG.DrawRectangle(blue_rectCrossPen, rectangle3);
                }
                // With the change form open and no record under change, Set_変更LV refreshes it when
                // s_me is set, after al_CHANGE was rebuilt above.
                if (Form_sydaVia.s_form_変更 != null && myL.i_change_al_pos == -1 && s_me) {
                    Form_sydaVia.s_form_変更.Set_変更LV();
                }
                // The print rectangle is outlined only when it is not in use as the bulk-delete
                // area filled earlier.
                if (s_print_rect.Width != 0 && !背景一括削除指定TSMI.Checked) {
                    myG.DrawRectangle(purple_rectCrossPen, s_print_rect);
                }
                // Crosshair from the last bInquery record drawn, using myL.penCloss.
                if (vCross[0].X != -1) {
                    myG.DrawLines(myL.penCloss, hCross);
                    myG.DrawLines(myL.penCloss, vCross);
                }
                // Table preview: both strings must pass INP_DEGREE_CHECK (null means accepted) and
                // lie within L's HIDARISITA/MIGIUE bounds.
                if (s_form_表入力 != null && !(s_form_表入力.s_緯度 == "")) {
                    myCOORDINATE.MOJI = s_form_表入力.s_緯度;
                    str = myCOORDINATE.INP_DEGREE_CHECK(1);
                    if (str == null && myL.HIDARISITA_IDO.BYO10000 <= myCOORDINATE.BYO10000 && myL.MIGIUE_IDO.BYO10000 >= myCOORDINATE.BYO10000 && !(s_form_表入力.s_経度 == "")) {
                        myCOORDINATE2.MOJI = s_form_表入力.s_経度;
                        str = myCOORDINATE2.INP_DEGREE_CHECK(2);
                        if (str == null && myL.HIDARISITA_KEIDO.BYO10000 <= myCOORDINATE2.BYO10000 && myL.MIGIUE_KEIDO.BYO10000 >= myCOORDINATE2.BYO10000) {
                            px = py = 0f;
                            Program.CALC_座標変換(ref px, ref py, myCOORDINATE2.BYO10000, myCOORDINATE.BYO10000);
                            // The grid needs a size of at least 3×3 and at least one division per
                            // axis.
                            if (s_form_表入力.s_幅 >= 3 && s_form_表入力.s_高さ >= 3 && s_form_表入力.s_幅分割数 >= 1 && s_form_表入力.s_高さ分割数 >= 1) {
                                var tableRect = new Rectangle((int)px, (int)py, s_form_表入力.s_幅, s_form_表入力.s_高さ);
                                myG.DrawRectangle(green_rectCrossPen, tableRect);
                                array = new Point[2];
                                if (s_form_表入力.s_幅分割数 > 1) {
                                    // Division lines use integer cell sizes: width 100 with 3
                                    // divisions gives cells of 33, lines at 33 and 66, and a last
                                    // column 34 wide.
                                    num = s_form_表入力.s_幅 / s_form_表入力.s_幅分割数;
                                    for (num2 = 1; num2 < s_form_表入力.s_幅分割数; num2++) {
                                        array[0] = new Point((int)px + num * num2, (int)py);
                                        array[1] = new Point((int)px + num * num2, (int)py + s_form_表入力.s_高さ);
                                        myG.DrawLines(green_rectCrossPen, array);
                                    }
                                }
                                if (s_form_表入力.s_高さ分割数 > 1) {
                                    num = s_form_表入力.s_高さ / s_form_表入力.s_高さ分割数;
                                    for (num2 = 1; num2 < s_form_表入力.s_高さ分割数; num2++) {
                                        array[0] = new Point((int)px, (int)py + num * num2);
                                        array[1] = new Point((int)px + s_form_表入力.s_幅, (int)py + num * num2);
                                        myG.DrawLines(green_rectCrossPen, array);
                                    }
                                }
                            }
                        }
                    }
                }
                // Line-change preview: points are converted into the form's s_apt, then drawn as a
                // polyline with vertex rings.
                if (s_form_線変更 != null && s_form_線変更.s_pos != -1) {
                    s_form_線変更.s_apt = new Point[s_form_線変更.s_al.Count];
                    for (num = 0; num < s_form_線変更.s_al.Count; num++) {
                        Program.CALC_座標変換(ref s_form_線変更.s_apt[num], (Program.ITI)s_form_線変更.s_al[num]);
                    }
                    myG.DrawLines(myPen2, s_form_線変更.s_apt);
                    num2 = myL.i_座標点半径;
                    foreach (Point pt in s_form_線変更.s_apt) {
                        myG.DrawEllipse(myPen2, pt.X - num2, pt.Y - num2, num2 * 2, num2 * 2);
                    }
                }
            } catch (Exception ex) {
                // Any exception in the drawing steps shows its stack trace and message, and OK
                // closes this form. The code after the catch still runs.
                var result = MessageBox.Show("例外が発生しました。例外の発生源：" + ex.StackTrace + "\n例外の内容：" + ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (result == DialogResult.OK) {
                    Close();
                }
            }
            // Rings of radius 4 around the queued anchors of selected records.
            foreach (Program.QUEUE line in predicts) {
                myG.DrawEllipse(magenta_rectCrossPen, line.INT[0] - 4, line.INT[1] - 4, 8, 8);
            }
            // Print image: four white bands cover everything outside r_md (top, bottom, left,
            // right), hiding shapes drawn past the margins. With r_md (40, 40, 747, 1089) and
            // margins of 40, the top band spans x 0–827, y 0–40.
            if (myL.b_印刷イメージ && myL.st_PrinterName != "") {
                solidBrush2 = new SolidBrush(Color.White);
                array = new Point[4];
                array[3].X = (array[0].X = 0);
                array[2].X = (array[1].X = myL.r_md.Right + myL.iw_right);
                array[1].Y = (array[0].Y = 0);
                array[3].Y = (array[2].Y = myL.iw_top);
                myG.FillPolygon(solidBrush2, array);
                array[3].X = (array[0].X = 0);
                array[2].X = (array[1].X = myL.r_md.Right + myL.iw_right);
                array[1].Y = (array[0].Y = myL.r_md.Bottom);
                array[3].Y = (array[2].Y = myL.r_md.Bottom + myL.iw_bottom);
                myG.FillPolygon(solidBrush2, array);
                array[3].X = (array[0].X = 0);
                array[2].X = (array[1].X = myL.iw_left);
                array[1].Y = (array[0].Y = 0);
                array[3].Y = (array[2].Y = myL.r_md.Bottom + myL.iw_bottom);
                myG.FillPolygon(solidBrush2, array);
                array[3].X = (array[0].X = myL.r_md.Right);
                array[2].X = (array[1].X = myL.r_md.Right + myL.iw_right);
                array[1].Y = (array[0].Y = 0);
                array[3].Y = (array[2].Y = myL.r_md.Bottom + myL.iw_bottom);
                myG.FillPolygon(solidBrush2, array);
                // Optional frame around r_md as a closed five-point path. The first point moves
                // left by half the frame width, so the top edge starts at the outer edge of the
                // left stroke.
                if (myL.i_frame_dot > 0) {
                    array = new Point[5];
                    array[3].X = (array[0].X = (array[4].X = myL.iw_left));
                    array[2].X = (array[1].X = myL.r_md.Right);
                    array[1].Y = (array[0].Y = (array[4].Y = myL.iw_top));
                    array[3].Y = (array[2].Y = myL.r_md.Bottom);
                    array[0].X -= myL.i_frame_dot / 2;
                    if (myL.b_黒枠指定) {
                        myPen = new Pen(Color.Black, myL.i_frame_dot);
                    } else {
                        myPen = new Pen(myL.c_frame_color, myL.i_frame_dot);
                    }
                    myG.DrawLines(myPen, array);
                }
                // Headers are drawn only on page 1. LEFT and TOP are thousandths of r_md's width
                // and height, so LEFT 500 on a 747-wide area gives x 373.
                if (myL.al_HEADER.Count > 0 && myL.i_page == 1) {
                    for (num = 0; num < myL.al_HEADER.Count; num++) {
                        var header = (Program.HEADER)myL.al_HEADER[num];
                        if (header.OUT) {
                            solidBrush2 = new SolidBrush(header.COLOR);
                            myFont2 = new Font(header.FONT_NAME, header.FONT_SIZE, header.FONT_STYLE);
                            myG.DrawString(header.TEXT, myFont2, solidBrush2, (float)(myL.r_md.Width * header.LEFT / 1000), (float)(myL.r_md.Height * header.TOP / 1000));
                        }
                    }
                }
            }
            // Releases the pens, brushes and fonts listed here.
            myBrush2.Dispose();
            myBrush3.Dispose();
            myBrush5.Dispose();
            myBrush4.Dispose();
            myBrush.Dispose();
            myBrush6.Dispose();
            myFont2.Dispose();
            myFont.Dispose();
            rectCrossPen.Dispose();
            blue_rectCrossPen.Dispose();
            purple_rectCrossPen.Dispose();
            gray_rectCrossPen.Dispose();
            darkorchid_rectCrossPen.Dispose();
            rectPen.Dispose();
            semi_rectPen.Dispose();
            // Cleared last, so the next paint can draw.
            s_paint = false;
        }
    }
}
