namespace App.Rendering {
	using System;
	using System.Collections.Generic;
	using Point = Geometry.Point2D;
	using Shapes;
	using System.Runtime.CompilerServices;
	using Resources;

	/// <summary>A drawing state. Copies of it are kept on a stack so that a saved
	/// state can be restored later.</summary>
	internal class RenderState {
		public static int ModeNone = 0;
		public static int ModeFirst = 1;
		public static int ZeroIndex = 0;
		public static int ModeTwo = 2;
		public static int SixUnits = 6;
		public static int ZeroOffset = 0;
		public static int EightUnits = 8;
		public static int TwentyFourUnits = 24;
		public static int UnitOne = 1;
		public static int DefaultAlignment = 2;
		public static int DefaultStyle = 1;
		public static int DefaultMode = 2;
		/// <summary>The stack of saved states.</summary>
		public Stack<RenderState> SavedStates;
		/// <summary>The elements that can be rendered by index.</summary>
		public List<Element2> Elements;
		public Point Origin;
		public TextElement TextElement;
		public ShapeElement ShapeElement;
		public ImageElement ImageElement;
		public Brush ForegroundBrush;
		public Brush BackgroundBrush;
		public int Alignment;
		public int Style;
		public int ActiveFlag;
		public int TextAlignment;
		public int OffsetX;
		public int OffsetY;
		public int Scale;
		public int Extent;
		public float ScaleX;
		public float ScaleY;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RenderState() {
			ForegroundBrush = Brush.DefaultForeground;
			BackgroundBrush = Brush.DefaultBackground;
			Alignment = DefaultAlignment;
			Style = DefaultStyle;
			ActiveFlag = 1;
			SavedStates = new Stack<RenderState>();
			Elements = new List<Element2>();
			Origin = new Point(0, 0);
			TextElement = new TextElement();
			ShapeElement = new ShapeElement();
			ImageElement = new ImageElement();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RenderState(RenderState b) {
			// Defaults are set first, but CopyFrom then overwrites every one of them from b.
			ForegroundBrush = Brush.DefaultForeground;
			BackgroundBrush = Brush.DefaultBackground;
			Alignment = DefaultAlignment;
			Style = DefaultStyle;
			ActiveFlag = 1;
			CopyFrom(b);
		}

		/// <summary>Copies all members from b.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void CopyFrom(RenderState b) {
			// SavedStates, Elements and the three element objects are shared references, not
			// copies, so a saved state and the live state use the same stack and element list.
			SavedStates = b.SavedStates;
			Elements = b.Elements;
			Origin = b.Origin;
			TextElement = b.TextElement;
			ShapeElement = b.ShapeElement;
			ImageElement = b.ImageElement;
			ForegroundBrush = b.ForegroundBrush;
			BackgroundBrush = b.BackgroundBrush;
			Alignment = b.Alignment;
			Style = b.Style;
			TextAlignment = b.TextAlignment;
			ActiveFlag = b.ActiveFlag;
			OffsetX = b.OffsetX;
			OffsetY = b.OffsetY;
			Scale = b.Scale;
			Extent = b.Extent;
			ScaleX = b.ScaleX;
			ScaleY = b.ScaleY;
		}

		/// <summary>Stores an element in the first free slot, or appends it.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddElement(Element2 b) {
			// Slots freed by RemoveElementAt are reused first, so indexes held for other elements
			// stay valid.
			for (int h = 0; h < Elements.Count; h++) {
				if (Elements[h] == null) {
					Elements[h] = b;
					return;
				}
			}
			Elements.Add(b);
		}

		/// <summary>Applies the element stored at index b to the drawing context.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RenderElement(int b, DrawingContext h) {
			// An index past the end of Elements throws; a freed slot is skipped without error.
			Element2 l = Elements[b];
			if (l == null) {
				return;
			}
			int n;
			switch (l.Type) {
				case 2:
					// The current element fields are replaced by the rendered one, so later
					// getters return the most recently rendered element of each type.
					ShapeElement = (ShapeElement)l;
					n = ShapeElement.Style;
					if (n == 0) {
						h.SetFillColor(ShapeElement.Color);
						break;
					} else if (n == 2) {
						h.SetFillColor(ForegroundBrush);
						break;
					}
					break;
				case 1:
					TextElement = (TextElement)l;
					n = TextElement.Style;
					// A text style of 5 changes nothing on the context, and the stored TextElement
					// is still replaced.
					if (n != 5) {
						h.SetStrokeColor(TextElement.Color);
						// The width uses the same ScaleX / Scale factor as ToUnitsX; Math.Abs
						// keeps it positive when ScaleX is negative.
						h.SetLineWidth(Math.Abs(TextElement.GetLineWidth() * ScaleX / Scale));
						switch (n) {
							case 1:
								h.SetLineDash(18f, 6f, 0f);
								break;
							case 3:
								h.SetLiteral(StringTable.GetString(91968));
								break;
							case 4:
								h.SetLiteral(StringTable.GetString(91998));
								break;
							case 2:
								h.SetLineDash(3f, 0f);
								break;
							default:
								h.SetLineDash(0f);
								break;
						}
					}
					break;
				case 3:
					ImageElement = (ImageElement)l;
					break;
			}
		}

		/// <summary>Frees the element slot at index b.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RemoveElementAt(int b) {
			// The slot is set to null rather than removed, so the list never shrinks and later
			// indexes do not shift.
			Elements[b] = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SaveState(DrawingContext b) {
			b.SaveState();
			// The new state is taken after SaveState is called on the context, and every later
			// pop in RestoreState calls the context's RestoreState once, so each push here needs
			// one matching pop.
			SavedStates.Push(new RenderState(this));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RestoreState(int b, DrawingContext h) {
			int l;
			// A negative b pops -b saved states, capped at the stack depth. A b of zero or more
			// pops down to b entries, so with 5 saved states a b of 2 pops 3 and a b of 7 pops
			// none.
			if (b < 0) {
				l = Math.Min(-b, SavedStates.Count);
			} else {
				l = Math.Max(SavedStates.Count - b, 0);
			}
			if (l == 0) {
				return;
			}
			RenderState n = null;
			// Pops l entries and calls the context's RestoreState once per pop, so the context and this
			// stack stay in step; only the last popped state, the deepest one reached, is copied
			// back.
			while (l-- != 0) {
				h.RestoreState();
				n = SavedStates.Pop();
			}
			CopyFrom(n);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void UnwindAll(DrawingContext b) {
			int h = SavedStates.Count;
			while (h-- > 0) {
				b.RestoreState();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float ToUnitsX(int b) {
			// Subtracts the offset, then scales by ScaleX / Scale. With OffsetX 100, ScaleX 72 and
			// Scale 10, an x of 150 gives 50 * 72 / 10 = 360. A Scale of zero gives infinity or
			// NaN, because the division is done in float.
			return ((float)b - (float)OffsetX) * ScaleX / Scale;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float ToUnitsY(int b) {
			// Flips the vertical axis: y equal to OffsetY maps to ScaleY, and y equal to OffsetY +
			// Extent maps to 0. With OffsetY 0, Extent 200 and ScaleY 100, a y of 50 gives (1 -
			// 0.25) * 100 = 75.
			return (1f - ((float)b - (float)OffsetY) / Extent) * ScaleY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetScaleX(float b) {
			ScaleX = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetScaleY(float b) {
			ScaleY = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetOffsetX(int b) {
			OffsetX = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetOffsetY(int b) {
			OffsetY = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetScale(int b) {
			Scale = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetExtent(int b) {
			Extent = b;
		}

		/// <summary>Adjusts an angle for inverted vertical and horizontal scales.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float AdjustAngle(float b) {
			// A negative ScaleY mirrors the angle across the horizontal axis, and a negative
			// ScaleX mirrors it across the vertical axis as pi minus the angle, in radians.
			float h = ScaleY < 0.0f ? -b : b;
			return (float)(ScaleX < 0.0f ? Math.PI - h : h);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual Point GetOrigin() {
			return Origin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetOrigin(Point b) {
			Origin = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual ShapeElement GetShapeElement() {
			return ShapeElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual TextElement GetTextElement() {
			return TextElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual ImageElement GetImageElement() {
			return ImageElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual Brush GetForegroundBrush() {
			return ForegroundBrush;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetForegroundBrush(Brush b) {
			ForegroundBrush = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual Brush GetBackgroundBrush() {
			return BackgroundBrush;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetBackgroundBrush(Brush b) {
			BackgroundBrush = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual int GetAlignment() {
			return Alignment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetAlignment(int b) {
			Alignment = b;
		}

		public virtual int TextAlign {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return TextAlignment;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				TextAlignment = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual int GetStyle() {
			return Style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetStyle(int b) {
			Style = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void Hide(DrawingContext b) {
			// The context is called only when visibility actually changes, so calling Hide twice
			// sends a single SetVisibility(0).
			if (ActiveFlag != 0) {
				ActiveFlag = 0;
				b.SetVisibility(0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void Show(DrawingContext b) {
			if (ActiveFlag == 0) {
				ActiveFlag = 1;
				b.SetVisibility(1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual bool IsHidden() {
			return ActiveFlag == 0;
		}
	}
}
