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
		public RenderState(RenderState other) {
			// Defaults are set first, but CopyFrom then overwrites every one of them from other.
			ForegroundBrush = Brush.DefaultForeground;
			BackgroundBrush = Brush.DefaultBackground;
			Alignment = DefaultAlignment;
			Style = DefaultStyle;
			ActiveFlag = 1;
			CopyFrom(other);
		}

		/// <summary>Copies all members from other.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void CopyFrom(RenderState other) {
			// SavedStates, Elements and the three element objects are shared references, not
			// copies, so a saved state and the live state use the same stack and element list.
			SavedStates = other.SavedStates;
			Elements = other.Elements;
			Origin = other.Origin;
			TextElement = other.TextElement;
			ShapeElement = other.ShapeElement;
			ImageElement = other.ImageElement;
			ForegroundBrush = other.ForegroundBrush;
			BackgroundBrush = other.BackgroundBrush;
			Alignment = other.Alignment;
			Style = other.Style;
			TextAlignment = other.TextAlignment;
			ActiveFlag = other.ActiveFlag;
			OffsetX = other.OffsetX;
			OffsetY = other.OffsetY;
			Scale = other.Scale;
			Extent = other.Extent;
			ScaleX = other.ScaleX;
			ScaleY = other.ScaleY;
		}

		/// <summary>Stores an element in the first free slot, or appends it.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddElement(Element2 element) {
			// Slots freed by RemoveElementAt are reused first, so indexes held for other elements
			// stay valid.
			for (int i = 0; i < Elements.Count; i++) {
				if (Elements[i] == null) {
					Elements[i] = element;
					return;
				}
			}
			Elements.Add(element);
		}

		/// <summary>Applies the element stored at index to the drawing context.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RenderElement(int index, DrawingContext context) {
			// An index past the end of Elements throws; a freed slot is skipped without error.
			Element2 element = Elements[index];
			if (element == null) {
				return;
			}
			int style;
			switch (element.Type) {
				case 2:
					// The current element fields are replaced by the rendered one, so later
					// getters return the most recently rendered element of each type.
					ShapeElement = (ShapeElement)element;
					style = ShapeElement.Style;
					if (style == 0) {
						context.SetFillColor(ShapeElement.Color);
						break;
					} else if (style == 2) {
						context.SetFillColor(ForegroundBrush);
						break;
					}
					break;
				case 1:
					TextElement = (TextElement)element;
					style = TextElement.Style;
					// A text style of 5 changes nothing on the context, and the stored TextElement
					// is still replaced.
					if (style != 5) {
						context.SetStrokeColor(TextElement.Color);
						// The width uses the same ScaleX / Scale factor as ToUnitsX; Math.Abs
						// keeps it positive when ScaleX is negative.
						context.SetLineWidth(Math.Abs(TextElement.GetLineWidth() * ScaleX / Scale));
						switch (style) {
							case 1:
								context.SetLineDash(18f, 6f, 0f);
								break;
							case 3:
								context.SetLiteral(StringTable.GetString(91968));
								break;
							case 4:
								context.SetLiteral(StringTable.GetString(91998));
								break;
							case 2:
								context.SetLineDash(3f, 0f);
								break;
							default:
								context.SetLineDash(0f);
								break;
						}
					}
					break;
				case 3:
					ImageElement = (ImageElement)element;
					break;
			}
		}

		/// <summary>Frees the element slot at index.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RemoveElementAt(int index) {
			// The slot is set to null rather than removed, so the list never shrinks and later
			// indexes do not shift.
			Elements[index] = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SaveState(DrawingContext context) {
			context.SaveState();
			// The new state is taken after SaveState is called on the context, and every later
			// pop in RestoreState calls the context's RestoreState once, so each push here needs
			// one matching pop.
			SavedStates.Push(new RenderState(this));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void RestoreState(int depth, DrawingContext context) {
			int count;
			// A negative depth pops -depth saved states, capped at the stack depth. A depth of zero
			// or more pops down to depth entries, so with 5 saved states a depth of 2 pops 3 and a
			// depth of 7 pops none.
			if (depth < 0) {
				count = Math.Min(-depth, SavedStates.Count);
			} else {
				count = Math.Max(SavedStates.Count - depth, 0);
			}
			if (count == 0) {
				return;
			}
			RenderState state = null;
			// Pops count entries and calls the context's RestoreState once per pop, so the context and this
			// stack stay in step; only the last popped state, the deepest one reached, is copied
			// back.
			while (count-- != 0) {
				context.RestoreState();
				state = SavedStates.Pop();
			}
			CopyFrom(state);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void UnwindAll(DrawingContext context) {
			int count = SavedStates.Count;
			while (count-- > 0) {
				context.RestoreState();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float ToUnitsX(int x) {
			// Subtracts the offset, then scales by ScaleX / Scale. With OffsetX 100, ScaleX 72 and
			// Scale 10, an x of 150 gives 50 * 72 / 10 = 360. A Scale of zero gives infinity or
			// NaN, because the division is done in float.
			return ((float)x - (float)OffsetX) * ScaleX / Scale;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float ToUnitsY(int y) {
			// Flips the vertical axis: y equal to OffsetY maps to ScaleY, and y equal to OffsetY +
			// Extent maps to 0. With OffsetY 0, Extent 200 and ScaleY 100, a y of 50 gives (1 -
			// 0.25) * 100 = 75.
			return (1f - ((float)y - (float)OffsetY) / Extent) * ScaleY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetScaleX(float value) {
			ScaleX = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetScaleY(float value) {
			ScaleY = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetOffsetX(int value) {
			OffsetX = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetOffsetY(int value) {
			OffsetY = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetScale(int value) {
			Scale = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetExtent(int value) {
			Extent = value;
		}

		/// <summary>Adjusts an angle for inverted vertical and horizontal scales.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float AdjustAngle(float angle) {
			// A negative ScaleY mirrors the angle across the horizontal axis, and a negative
			// ScaleX mirrors it across the vertical axis as pi minus the angle, in radians.
			float adjusted = ScaleY < 0.0f ? -angle : angle;
			return (float)(ScaleX < 0.0f ? Math.PI - adjusted : adjusted);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual Point GetOrigin() {
			return Origin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetOrigin(Point value) {
			Origin = value;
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
		public virtual void SetForegroundBrush(Brush value) {
			ForegroundBrush = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual Brush GetBackgroundBrush() {
			return BackgroundBrush;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetBackgroundBrush(Brush value) {
			BackgroundBrush = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual int GetAlignment() {
			return Alignment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetAlignment(int value) {
			Alignment = value;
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
		public virtual void SetStyle(int value) {
			Style = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void Hide(DrawingContext context) {
			// The context is called only when visibility actually changes, so calling Hide twice
			// sends a single SetVisibility(0).
			if (ActiveFlag != 0) {
				ActiveFlag = 0;
				context.SetVisibility(0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void Show(DrawingContext context) {
			if (ActiveFlag == 0) {
				ActiveFlag = 1;
				context.SetVisibility(1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual bool IsHidden() {
			return ActiveFlag == 0;
		}
	}
}
