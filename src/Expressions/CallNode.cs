/*
 * Holds a call term made of a required head and three optional parts (metadata, label and
 * context), and converts between that shape and generic node lists. FromObject parses a list by
 * position into the fields. ToTerm rebuilds a view with the head as the fixed child followed by
 * the optional slots, and the getters simply expose the stored parts.
 */
using Bootstrap;
using System.Runtime.CompilerServices;
using System.Runtime;
using System;

namespace Expressions
{
	internal class CallNode : Node
	{
		private TermHead head;
		private Metadata2 metadata;
		private Label label;
		private Context context;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CallNode(TermHead head, Metadata2 metadata, Label label, Context context)
		{
			Bootstrapper.Initialize();
			this.head = head;
			this.metadata = metadata;
			this.label = label;
			this.context = context;
		}
		
		/// <summary>
		/// Reads items by position. Metadata and label are taken only when the next element has the
		/// matching type, while the context slot takes whatever element follows without a check.
		/// For [head, label, x], metadata stays null, label is items[1] and context comes from
		/// items[2].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		CallNode(NodeList items)
		{
			Bootstrapper.Initialize();
			head = TermHead.FromObject(items[0]);
			int index = 1;
			if (index < items.Count && items[index] is Metadata2)
			{
				metadata = Metadata2.FromObject(items[index++]);
			}
			if (index < items.Count && items[index] is Label)
			{
				label = global::Label.FromObject(items[index++]);
			}
			if (index < items.Count)
			{
				context = global::Context.FromObject(items[index++]);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CallNode FromObject(object obj)
		{
			if (obj is CallNode)
			{
				return (CallNode)obj;
			}
			if (obj != null)
			{
				return new CallNode(NodeList.FromObject(obj));
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Term ToTerm()
		{
			ChildCollection children;
			Node[] headNodes = new Node[1];
			headNodes[0] = head;
			children = new ChildCollection(headNodes);
			ChildCollection collection = children;
			Node[] optional = new Node[3];
			optional[0] = metadata;
			optional[1] = label;
			optional[2] = context;
			collection.AddOptional(optional);
			return new NodeView(children);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual bool IsValid()
		{
			return head.IsTrue();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual Metadata2 Metadata()
		{
			return metadata;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual Label Label()
		{
			return label;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual Context Context()
		{
			return context;
		}
	}
}
