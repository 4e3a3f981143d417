/*
 * Draws and edits a selection of bits within a layer's bit layout, shown as rows of 64 bits under
 * a ruler whose labels count down from 64 at the left to 0 at the right. The selection is kept as
 * an anchor and a signed length in absolute bit positions. Mouse handlers build it while dragging
 * and clamp it to one row and one 32-bit word. The DWord, BitOffset and BitWidth properties
 * convert it to and from a word index, an offset from the word's right end and a width. Painting
 * looks up the layer from Layer.OltLayers by SelectedLayer on each call, and the horizontal scale
 * is recomputed from the control's width on every resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PcHostGui.Templates;
using System.ComponentModel;

namespace PcHostGui.Panels.OLT_Panels
{
    /// <summary>
    /// Makes ValueChanged the event the Windows Forms designer wires up by default when the control
    /// is double-clicked.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class OltFieldsControl  : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Raised only from OnMouseUp, so changes made through the properties do not raise it, and
        /// it is never raised while ReadOnly is true.
        /// </summary>
        [Description("Called whenever the user changes a value.")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Bit positions per drawn row; also the row size used to wrap field rectangles, map mouse
        /// rows to bits and keep a drag on one row.
        /// </summary>
        const int BITS_PER_LINE = 64;
        
        /// <summary>
        /// Not const: OnSizeChanged, first called from the constructor, overwrites the 7 with a
        /// value derived from the control's width.
        /// </summary>
        private int PIXELS_PER_BIT_X = 7;
        const int PIXELS_PER_LINE_Y = 20;
        const int LABELS_AT_MULTIPLE = 8;
        const int SMALL_TICS_AT_MULTIPLE = 1;
        const int BIG_TICS_AT_MULTIPLE = 8;

        const int X_OFFSET = 8;
        const int RULER_Y_OFFSET = 0;
        /// <summary>
        /// Field rows start this many pixels down, below the ruler, whose ticks reach y 19.
        /// </summary>
        const int LAYERS_Y_OFFSET = 24;

        static readonly Font LABEL_FONT = new Font(FontFamily.GenericSansSerif, 7f);
        static readonly Font LAYER_FONT = new Font(FontFamily.GenericSansSerif, 7f);
        static readonly Font WARNING_FONT = new Font(FontFamily.GenericSansSerif, 12f);

        /// <summary>
        /// Shown by OnPaint when no layer number or no selection start has been set.
        /// </summary>
        static readonly string WARNING_STRING = "Please Select a Valid Layer and Field";

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so these run-time values
        /// are not written into form designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }

            set
            {
                _readOnly = value;
                // Entering read-only mode forgets the mouse position and stops any drag, so the
                // dashed cursor line is no longer drawn (GetTicForMouse rejects an X of -1).
                if (_readOnly)
                {
                    _mousePos = new Point(-1, -1);
                    _mouseDown = false;
                }
            }
        }

        /// <summary>
        /// When non-null, OnPaint shows only this text and draws no ruler, fields or selection;
        /// null restores normal drawing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string OverrideString
        {
            get
            {
                return _overrideString;
            }

            set
            {
                _overrideString = value;
            }
        }

        /// <summary>
        /// Layer number passed to Layer.OltLayers.GetLayerForNumber by every drawing and hit-test
        /// method; -1 means none and makes OnPaint show the warning.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectedLayer
        {
            get
            {
                return _layer;
            }

            set
            {
                _layer = value;
            }
        }

        /// <summary>
        /// Index of the 32-bit word holding the selection's left end, or -1 with no selection. For
        /// absolute bits 40 to 43 it is 40 / 32 = 1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int DWord
        {
            get
            {
                int start, length;
                GetAbsSelection(out start, out length);

                if (start < 0 || length < 0)
                {
                    return -1;
                }

                return (int)start / 32;
            }

            set
            {
                // Normalising first makes _selectionStart the left end, so the offset and width
                // read next describe the same bits before they move to the new word.
                AbsolutifySelection();

                int offset = this.BitOffset;
                int width = this.BitWidth;

                // With no selection yet, start an empty selection at the beginning of the word.
                if (offset < 0 || width < 0)
                {
                    _selectionStart = value * 32;
                    _selectionLength = 0;
                    return;
                }

                // Keeps offset and width and places them in the new word: with offset 20 and width
                // 4, setting 1 gives start 32 + (32 - 20 - 4) = 40.
                _selectionStart = value * 32 + (32 - offset - width);
            }
        }

        /// <summary>
        /// Counted from the right end of the word, matching the ruler's descending labels. For bits
        /// 40 to 43: word 1, start in word 8, end 12, offset 32 - 12 = 20.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int BitOffset
        {
            get
            {
                int start, length;
                GetAbsSelection(out start, out length);

                if (start < 0 || length < 0)
                {
                    return -1;
                }

                int dword = this.DWord;

                int dwordStart = start - dword * 32;
                int dwordEnd = (dwordStart + length);
                return 32 - dwordEnd;
            }

            set
            {
                AbsolutifySelection();

                int dword = this.DWord;
                int width = this.BitWidth;

                // Keeps word and width and puts the right end the given number of bits from the
                // word's right end: word 1, width 4, offset 0 gives start 32 + 28 = 60, covering
                // bits 60 to 63.
                _selectionStart =
                    dword * 32 + (32-value-width);
            }
        }

        /// <summary>
        /// Number of selected bits, 0 right after a click, or -1 with no selection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int BitWidth
        {
            get
            {
                int start, length;
                GetAbsSelection(out start, out length);
                
                if (start < 0 || length < 0)
                {
                    return -1;
                }

                return length;
            }

            set
            {
                AbsolutifySelection();

                // Moves the start so the right end stays put, which leaves BitOffset unchanged:
                // start 40, length 4, new width 6 gives start 38, still ending at 44.
                _selectionStart -= (value - _selectionLength);
                _selectionLength = value;
            }
        }

        /// <summary>
        /// Static, so every instance shares these drawing objects.
        /// </summary>
        static readonly Brush HIGHLIGHT_BG_BRUSH = new SolidBrush(Color.PaleGreen);
        static readonly Pen HIGHLIGHT_FG_PEN = new Pen(Color.Green);
        static readonly Pen CURSOR_LINE_PEN = new Pen(Color.DarkGreen);

        /// <summary>
        /// -1 means no layer chosen.
        /// </summary>
        int _layer = -1;
        bool _readOnly = false;
        string _overrideString = null;

        /// <summary>
        /// Selection anchor in absolute bit positions from the layer's first bit, plus a signed
        /// length that is negative when the mouse was dragged left of the anchor. -1 for both means
        /// nothing selected; GetAbsSelection turns the pair into a left end and a positive length.
        /// </summary>
        int _selectionStart = -1;
        int _selectionLength = -1;
        /// <summary>
        /// Set by a press on a valid bit position; cleared by release, by leaving the control or by
        /// entering read-only mode. OnMouseMove extends the selection only while it is set.
        /// </summary>
        bool _mouseDown = false;
        /// <summary>
        /// Last pointer position in client pixels; (-1, -1) means outside, which hides the cursor
        /// line.
        /// </summary>
        Point _mousePos = new Point(-1, -1);

        static OltFieldsControl()
        {
            // Sets the dash style once on the pen shared by every instance.
            CURSOR_LINE_PEN.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        }

        public OltFieldsControl()
        {
            // ResizeRedraw repaints on every resize, and double buffering with all painting in
            // WM_PAINT avoids flicker from the Clear followed by several drawing passes.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Derives PIXELS_PER_BIT_X from the initial width before the first paint.
            OnSizeChanged(EventArgs.Empty);
        }



        #region Drawing
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);

            // The override text takes precedence over every other state, including a missing
            // layer.
            if (_overrideString != null)
            {
                this.DrawWarning(e.Graphics, _overrideString);
                return;
            }

            // With a layer but no selection start, the fields are not drawn; the warning is shown
            // instead.
            if (_layer < 0 || _selectionStart < 0)
            {
                this.DrawWarning(e.Graphics, WARNING_STRING);
                return;
            }

            //each from the base of the render pipeline
            this.FillSelection(e.Graphics);
            // Drawn after the fill and before the ruler and outlines, so the dashed line sits
            // above the highlight but under field borders and labels.
            this.DrawMouseCursor(e.Graphics);
            this.DrawRuler(e.Graphics);
            this.DrawLayers(e.Graphics);
        }

        private void DrawWarning(Graphics pGraphics, string pStr)
        {
            // Centres the text horizontally across the ruler width plus the left margin and
            // vertically within a fixed 104-pixel band, whatever the control's actual size.
            int right = (PIXELS_PER_BIT_X * BITS_PER_LINE) + X_OFFSET;
            int imgWidth = right;

            int winTop = 104;

            SizeF textSize = pGraphics.MeasureString(pStr, WARNING_FONT);
            pGraphics.DrawString(pStr, WARNING_FONT, Brushes.Black,
                                 (imgWidth - (int)textSize.Width) / 2,
                                 (winTop - (int)textSize.Height) / 2);
        }

        /// <summary>
        /// This is kind of funky, but at the time it seemed like the easiest way to do it.
        /// What it does is absolutify selection start and selection, to always represent a cursor
        /// that moves from left to right.  for when you need to draw absolute selections
        /// </summary>
        private void AbsolutifySelection()
        {
            int start, length;
            GetAbsSelection(out start, out length);
            // Afterwards the stored length is not negative unless nothing is selected, so setters
            // can treat _selectionStart as the left end.
            _selectionStart = start;
            _selectionLength = length;
        }

        /// <summary>
        /// This moves the local selection variables to an absolute position.
        /// </summary>
        private void GetAbsSelection(out int pStart, out int pLen)
        {
            pStart = _selectionStart;
            pLen = _selectionLength;

            // Only a negative length with a real start is flipped: start 20 and length -5 become
            // start 15 and length 5. With no selection both stay -1, which callers test for.
            if (pStart >= 0 && _selectionLength < 0)
            {
                pStart = pStart + _selectionLength;
                pLen = pLen * -1;
            }
        }

        /// <summary>
        /// Return the absolute tic (relative to the layer itself) that 
        /// the mouse is hovering over.  -1 on error
        /// </summary>
        private int GetAbsTicForMouse()
        {
            // Combines the rounded column with the row: column 10 on row 1 gives 10 + 64 = 74.
            // Column 64 is the boundary at a row's end and equals column 0 of the next row.
            int integerTic = this.GetTicForMouse();
            int line = this.GetLineForMouse();

            if (integerTic < 0 || line < 0)
            {
                return -1;
            }

            // A null lookup for this number already made GetLineForMouse return -1, so the layer
            // is read only after a non-null lookup.
            Layer layer = Layer.OltLayers.GetLayerForNumber(_layer);
            int val = integerTic + (line * BITS_PER_LINE);
            // Positions past the last bit, such as the unused right part of a partly filled last
            // row, are clamped to the end boundary TotalBitCount.
            if (val > layer.TotalBitCount)
            {
                return layer.TotalBitCount;
            }

            return val;
        }

        
        /// <summary>
        /// Get the mouse's hover position, rounded to the nearest bit
        /// </summary>
        private int GetTicForMouse()
        {
            // Accepts X from the left margin through the end of the ruler, so boundaries 0 to 64
            // are possible.
            int right = (PIXELS_PER_BIT_X * BITS_PER_LINE) + X_OFFSET;

            if (_mousePos.X < X_OFFSET || _mousePos.X > right)
            {
                return -1;
            }

            //this rounds to the nearest tic
            double var = (double)(_mousePos.X - X_OFFSET) / (double)PIXELS_PER_BIT_X;
            // Rounds to the nearest boundary between bits rather than truncating: with 7 pixels
            // per bit, X of 30 gives 22 / 7 = 3.14, boundary 3.
            return (int)Math.Round(var,0);
        }

        private int GetLineForMouse()
        {
            Layer layer = Layer.OltLayers.GetLayerForNumber(_layer);
            if (layer != null)
            {
                // Ceiling division: 100 bits need (100 + 63) / 64 = 2 rows, ending at y 24 + 40 =
                // 64.
                int totalLines = (int)(layer.TotalBitCount + BITS_PER_LINE - 1) / BITS_PER_LINE;
                int bottom = LAYERS_Y_OFFSET + (totalLines * PIXELS_PER_LINE_Y);

                if (_mousePos.Y < LAYERS_Y_OFFSET ||
                    _mousePos.Y > bottom)
                {
                    return -1;
                }

                // Y exactly at the bottom gives a row one past the last; GetAbsTicForMouse then
                // clamps the position to TotalBitCount.
                return (_mousePos.Y - LAYERS_Y_OFFSET) / PIXELS_PER_LINE_Y;
            }

            return -1;
        }

        private void DrawMouseCursor(Graphics pGraphics)
        {
            Layer layer = Layer.OltLayers.GetLayerForNumber(_layer);
            if (layer != null)
            {
                int totalLines = (int)(layer.TotalBitCount + BITS_PER_LINE - 1) / BITS_PER_LINE;
                int bottom = LAYERS_Y_OFFSET + (totalLines * PIXELS_PER_LINE_Y);

                int tic = this.GetTicForMouse();
                if(tic < 0)
                {
                    return;
                }

                // Uses the same rounded boundary a click or drag would use. The line spans every
                // row and is drawn whenever X is in range, whatever the Y.
                int xVal = X_OFFSET + (tic * PIXELS_PER_BIT_X);

                int top = LAYERS_Y_OFFSET;
                int bot = bottom;
                pGraphics.DrawLine(CURSOR_LINE_PEN, xVal, top, xVal, bot);
            }
        }
        

        /// <summary>
        /// Draws the ruler at the top
        /// </summary>
        private void DrawRuler(Graphics pGraphics)
        {
            // Pixel rows inside the ruler band: labels at the top, the baseline at 16, and ticks
            // crossing it, big ones longer than small ones.
            int labelHeight = 1;
            int barHeight = 16;
            int bigTicStart = 13;
            int bigTicEnd = 19;
            int lttleTicStart = 14;
            int lttleTicEnd = 18;

            int lineLength = PIXELS_PER_BIT_X * BITS_PER_LINE;

            //the front line
            pGraphics.DrawLine(Pens.Black,
                                X_OFFSET, barHeight,
                                X_OFFSET + lineLength, barHeight);

            // The inclusive bound draws 65 ticks, one on each boundary including the right end.
            for (int i = 0; i <= BITS_PER_LINE; i++)
            {
                // SMALL_TICS_AT_MULTIPLE is 1, so every boundary that is not a big tic gets a
                // small one.
                if ((i % BIG_TICS_AT_MULTIPLE) == 0) //only on 8s
                {
                    //Draw Big Tic
                    pGraphics.DrawLine(Pens.Black,
                                X_OFFSET + (i * PIXELS_PER_BIT_X), bigTicStart,
                                X_OFFSET + (i * PIXELS_PER_BIT_X), bigTicEnd);
                }
                else if ((i % SMALL_TICS_AT_MULTIPLE) == 0)
                {
                    //Draw Small Tic
                    pGraphics.DrawLine(Pens.Black,
                                X_OFFSET + (i * PIXELS_PER_BIT_X), lttleTicStart,
                                X_OFFSET + (i * PIXELS_PER_BIT_X), lttleTicEnd);
                }

                if ((i % LABELS_AT_MULTIPLE) == 0) //only on 8s
                {
                    // Labels count down: i of 0 is labelled 64 and i of 64 is labelled 0, so bit
                    // numbers fall from left to right.
                    int val = BITS_PER_LINE - i;
                    string txt = val.ToString();

                    //we have to draw at a different location for multiple digit numbers so, figure it out
                    int xVal = (X_OFFSET + (i * PIXELS_PER_BIT_X));
                    SizeF textSize = pGraphics.MeasureString(txt, LABEL_FONT);
                    // Half the measured width is subtracted so the label is centred on its tic.
                    int x = xVal - ((int)textSize.Width / 2);

                    pGraphics.DrawString(txt, LABEL_FONT, Brushes.Black,
                                    x, labelHeight);
                }
            }
        }

        private void FillSelection(Graphics pGraphics)
        {
            Layer layer = Layer.OltLayers.GetLayerForNumber(_layer);

            // A zero-length selection, such as right after a click, highlights nothing.
            if (layer != null && _selectionStart >= 0 && _selectionLength != 0)
            {
                int tempStart, tempLength;
                GetAbsSelection(out tempStart, out tempLength);

                for (int i = tempStart; i < (tempStart + tempLength); i++)
                {
                    // Each bit is mapped to its row and column on its own, so a run crossing a row
                    // end would be drawn on both rows; mouse selections are kept inside one 32-bit
                    // word by CommitChangesFromMouse.
                    int line = i / BITS_PER_LINE;
                    int tic = i % BITS_PER_LINE;
                    
                    Rectangle bitRect = new Rectangle(X_OFFSET + (tic * PIXELS_PER_BIT_X), LAYERS_Y_OFFSET + (line * PIXELS_PER_LINE_Y),
                                                    PIXELS_PER_BIT_X, PIXELS_PER_LINE_Y);
                    pGraphics.FillRectangle(HIGHLIGHT_BG_BRUSH, bitRect);

                    // Green borders mark only the outer left and right edges of the run, not each
                    // bit.
                    if (i == tempStart)
                    {
                        pGraphics.DrawLine(HIGHLIGHT_FG_PEN, bitRect.Left, bitRect.Top, bitRect.Left, bitRect.Bottom);
                    }

                    if (i == (tempLength + tempStart - 1))
                    {
                        pGraphics.DrawLine(HIGHLIGHT_FG_PEN, bitRect.Right, bitRect.Top, bitRect.Right, bitRect.Bottom);
                    }
                }
            }
        }

        private void DrawLayers(Graphics pGraphics)
        {
            Layer layer = Layer.OltLayers.GetLayerForNumber(_layer);

            if (layer != null)
            {
                // pos is the column where the next field starts and lineNumber its row; fields are
                // packed back to back from bit 0 in layer index order.
                int pos = 0;
                int lineNumber = 0;
                for(int j = 0; j < layer.Count; j++)
                {
                    int currentFieldWidth = layer[j].Width;
                    string name = layer[j].DisplayName;

                    bool done = false;
                    while (!done)
                    {
                        int posTmp = pos + currentFieldWidth;
                        // A field reaching or passing the row end is split: the part up to the row
                        // end is drawn, its width subtracted, and the rest carried to the next
                        // row. Example: pos 56, width 20 draws 8 bits here, then 12 bits from
                        // column 0 of the next row, leaving pos 12.
                        if (posTmp >= BITS_PER_LINE)
                        {
                            if (BITS_PER_LINE > pos)
                            {
                                Rectangle current = new Rectangle(X_OFFSET + (PIXELS_PER_BIT_X * pos),
                                                                LAYERS_Y_OFFSET + (PIXELS_PER_LINE_Y * lineNumber),
                                                                (PIXELS_PER_BIT_X * (BITS_PER_LINE - pos)), PIXELS_PER_LINE_Y);

                                // Each piece carries the full field name centred in it.
                                SizeF textSize = pGraphics.MeasureString(name, LAYER_FONT);
                                pGraphics.DrawString(name, LAYER_FONT, Brushes.Black,
                                                            current.X + (current.Width - (int)textSize.Width) / 2,
                                                            current.Y + (current.Height - (int)textSize.Height) / 2);
                                pGraphics.DrawRectangle(Pens.Black, current);
                            }

                            // A field ending exactly at the row end leaves 0 here; the next pass
                            // then draws nothing and finishes with pos 0.
                            currentFieldWidth -= BITS_PER_LINE - pos;
                            pos = 0;
                            lineNumber++;
                        }
                        else
                        {
                            // Zero-width fields draw nothing and take no space.
                            if (currentFieldWidth > 0)
                            {
                                Rectangle current = new Rectangle(X_OFFSET + (PIXELS_PER_BIT_X * pos),
                                                                LAYERS_Y_OFFSET + (PIXELS_PER_LINE_Y * lineNumber),
                                                                (PIXELS_PER_BIT_X * currentFieldWidth), PIXELS_PER_LINE_Y);

                                SizeF textSize = pGraphics.MeasureString(name, LAYER_FONT);
                                pGraphics.DrawString(name, LAYER_FONT, Brushes.Black,
                                                            current.X + (current.Width - (int)textSize.Width) / 2,
                                                            current.Y + (current.Height - (int)textSize.Height) / 2);
                                pGraphics.DrawRectangle(Pens.Black, current);
                            }

                            pos += currentFieldWidth;
                            done = true;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Determines if two values are on the same dword boundary
        /// </summary>
        private static bool OnSameDoubleDWord(int pVal1, int pVal2)
        {
            // True when both positions lie on the same 64-bit row, where a position at an exact
            // multiple of 64 also counts as the end of the row before it. Examples: (64, 10) is
            // true through this test, (64, 70) through the last one, and (10, 70) is false.
            if ((pVal1 % BITS_PER_LINE) == 0 && ((int)pVal2 / BITS_PER_LINE) == ((int)(pVal1 - 1) / BITS_PER_LINE))
            {
                return true;
            }

            if ((pVal2 % BITS_PER_LINE) == 0 && ((int)pVal1 / BITS_PER_LINE) == ((int)(pVal2 - 1) / BITS_PER_LINE))
            {
                return true;
            }

            return (pVal1 / BITS_PER_LINE) == (pVal2 / BITS_PER_LINE);
        }

        /// <summary>
        /// This moves the mouse position down into the local variables and moves the selection around
        ///  accordingly.
        /// </summary>
        private void CommitChangesFromMouse(bool pMouseWasDown)
        {
            int abs = this.GetAbsTicForMouse();
            if (abs >= 0)
            {
                // Signed: dragging left of the anchor gives a negative length.
                _selectionLength = abs - _selectionStart;
            
                //force them to be on the same S bit
                while (OnSameDoubleDWord(_selectionStart, abs) == false)
                {
                    // Each pass moves the anchor one row toward the mouse and shortens the length
                    // by a row, keeping its column: anchor 10 dragged to 140 gives length 130,
                    // then anchor 74 length 66, then anchor 138 length 2.
                    if (_selectionLength > 0)
                    {
                        _selectionStart += BITS_PER_LINE;
                        _selectionLength -= BITS_PER_LINE;
                    }
                    else
                    {
                        _selectionStart -= BITS_PER_LINE;
                        _selectionLength += BITS_PER_LINE;
                    }
                }

                //force them not to span across a 32 bit boundary
                int max = -1;
                int selStart, selLength;
                GetAbsSelection(out selStart, out selLength);
                // Finds the first multiple of 32 strictly inside the normalised run; the start is
                // skipped so a run may begin on a word boundary, and the end is never reached by
                // the loop.
                for (int i = selStart; i < (selLength + selStart); i++)
                {
                    if (i != selStart)
                    {
                        if (i % 32 == 0)
                        {
                            max = i;
                            break;
                        }
                    }
                }

                // Moves the anchor to that boundary and drops the part on the anchor's side,
                // keeping the part under the mouse. Start 20, length 20 becomes start 32, length
                // 8; start 40, length -20 becomes start 32, length -12, i.e. bits 20 to 31.
                if (max >= 0)
                {
                    _selectionLength -= (max - _selectionStart);
                    _selectionStart = max;
                }
            }
        }

        #region Message Pump % and Lifecycle
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // In read-only mode this returns before calling base, so MouseMove subscribers are not
            // notified; the other mouse overrides do the same.
            if (_readOnly)
            {
                return;
            }
            
            _mousePos = new Point(e.X, e.Y);

            if (_mouseDown == true)
            {
                // Extends the selection only while a press that landed on a valid position is
                // held.
                this.CommitChangesFromMouse(false);
            }

            // Repaints on every move so the cursor line follows the pointer even without a drag.
            Invalidate();
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_readOnly)
            {
                return;
            }
            
            // Leaving cancels the drag, so re-entering with the button still held does not resume
            // extending the selection.
            _mouseDown = false;
            _mousePos = new Point(-1, -1);
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            if (_readOnly)
            {
                return;
            }

            int abs = this.GetAbsTicForMouse();
            // A press on a valid position replaces the old selection with an empty one anchored
            // there; a press outside the rows keeps the old selection and starts no drag.
            if (abs >= 0)
            {
                _selectionStart = abs;
                _selectionLength = 0;
                _mouseDown = true;
            }

            // With the mouse still on the anchor this leaves the length at 0 and changes nothing
            // else.
            this.CommitChangesFromMouse(true);

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (_readOnly)
            {
                return;
            }

            _mouseDown = false;
            base.OnMouseUp(e);

            // Raised on every release while not read-only, even when the press missed the rows and
            // the selection did not change.
            this.OnValueChanged();
        }
        
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            //this is the magic that goes from right to left and makes sure we fit in a window of a given size

            int xPos;
            int numBits = 0;

            // Finds the largest whole pixel count per bit for which two margins plus 64 bits stay
            // narrower than the control: width 500 stops at 8 (16 + 512 = 528) and steps back to
            // 7, and any width up to 80 gives 0.
            do
            {
                numBits++;
                xPos = (2 * X_OFFSET) + (numBits * BITS_PER_LINE);
            } while (xPos < this.Width);

            numBits--;

            this.PIXELS_PER_BIT_X = numBits;

        }
        #endregion

        private void OnValueChanged()
        {
            // Checks for subscribers because invoking an event with none attached would throw
            // NullReferenceException.
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }


}
