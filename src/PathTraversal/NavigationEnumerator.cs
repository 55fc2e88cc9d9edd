/*
 * Walks a tree of Xmp.XmpNode objects and yields one ResultNode per visited node. The constructor
 * picks a start node from the name and path arguments. It then wraps either AxisEnumerator, a
 * depth-first walk of a node, its children and its qualifiers, or ChildAxisEnumerator, which
 * yields only direct children. MoveNext, Current and Reset are forwarded to that inner enumerator.
 * The nested enumerators share this object's currentName, which entering a schema node overwrites,
 * and the restartRequested flag set by RequestRestart.
 */
using System.Collections;

namespace PathTraversal {
    internal class NavigationEnumerator : Attributes.AttributeIterator, IEnumerator {
        /// <summary>
        /// Shared empty list whose enumerator stands in when no start node is found, so MoveNext
        /// returns false at once.
        /// </summary>
        private static readonly IList EmptyList;

        private readonly IEnumerator inner;

        private readonly Attributes.IterationOptions options;

        /// <summary>
        /// Schema name copied into each result; set from the name argument when a path is also
        /// given, then overwritten whenever an inner enumerator reaches a schema node.
        /// </summary>
        private string currentName;

        /// <summary>
        /// Set by RequestRestart; AxisEnumerator.MoveNextFrom clears it and drops its nested walk,
        /// while ChildAxisEnumerator stops yielding as long as it is set.
        /// </summary>
        private bool restartRequested;

        protected internal bool Closed;

        public NavigationEnumerator(Document document, string name, string path, Attributes.IterationOptions searchOptions) {
            options = searchOptions ?? new Attributes.IterationOptions();
            Xmp.XmpNode startNode;
            string parentPath = null;
            bool hasName = !string.IsNullOrEmpty(name);
            bool hasPath = !string.IsNullOrEmpty(path);
            if (!hasName && !hasPath) {
                startNode = document.Root;
            } else if (hasName && hasPath != false) {
                // Both given: expand them into segments, find the addressed node, and keep all
                // segments but the last as the parent path for the start node's own path.
                Xmp.XmpPath keys = Xmp.XmpPathParser.ExpandPath(name, path);
                Xmp.XmpPath parentKeys = new Xmp.XmpPath();
                for (int i = 0; i < keys.Size() - 1; i++) {
                    parentKeys.Add(keys.GetSegment(i));
                }
                startNode = Xmp.NodeFinder.FindNode(document.Root, keys, false, null);
                currentName = name;
                parentPath = parentKeys.ToString();
            } else if (hasName && !hasPath) {
                startNode = Xmp.NodeFinder.FindSchemaNode(document.Root, name, false);
            } else {
                throw new ErrorHandling.CodedException(Resources.StringTable.GetString(149022), 101);
            }
            // A start node that is not found leaves inner as an empty enumerator instead of
            // throwing.
            if (startNode != null) {
                // IsJustChildren selects the one-level walk; otherwise the full walk starts with
                // position 1.
                inner = !options.IsJustChildren() ? new AxisEnumerator(this, startNode, parentPath, 1) : new ChildAxisEnumerator(this, startNode, parentPath);
                return;
            }
            inner = EmptyList.GetEnumerator();
        }

        protected internal virtual Attributes.IterationOptions GetOptions() {
            return options;
        }

        protected internal virtual string GetCurrentName() {
            return currentName;
        }

        protected internal virtual void SetCurrentName(string name) {
            currentName = name;
        }

        public virtual void Close() {
            Closed = true;
        }

        public virtual void RequestRestart() {
            Close();
            restartRequested = true;
        }

        public virtual bool MoveNext() {
            return inner.MoveNext();
        }

        public virtual object Current {
            get {
                return inner.Current;
            }
        }

        /// <summary>
        /// The empty-list enumerator supports Reset, but both nested enumerators throw
        /// NotSupportedException.
        /// </summary>
        public virtual void Reset() {
            inner.Reset();
        }

        static NavigationEnumerator() {
            EmptyList = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Walks a node and then its subtree in document order. State 0 returns the node itself,
        /// state 1 walks the children from IterateChildren, and state 2 walks the sequence from
        /// IterateQualifier.
        /// </summary>
        private class AxisEnumerator : IEnumerator {
            private static readonly IList EmptyList;

            private readonly NavigationEnumerator navigator;

            private readonly string path;

            private readonly Xmp.XmpNode node;

            /// <summary>
            /// Holds the children enumerator in state 1 and the qualifier enumerator in state 2;
            /// null until MoveNext fetches it lazily.
            /// </summary>
            private IEnumerator childEnumerator;

            /// <summary>
            /// One-based position of the last child handed to a nested walk; it is not reset for
            /// qualifiers, so with two children the first qualifier gets position 3.
            /// </summary>
            private int childCount;

            private Xmp.IPropertyInfo currentResult;

            private int state;

            /// <summary>
            /// Nested AxisEnumerator for the child being walked; starts empty so the first
            /// MoveNextFrom goes straight to the first child.
            /// </summary>
            private IEnumerator subEnumerator;

            public AxisEnumerator(NavigationEnumerator enumerator, Xmp.XmpNode element, string parentPath, int position) {
                subEnumerator = EmptyList.GetEnumerator();
                navigator = enumerator;
                node = element;
                state = 0;
                // The shared schema name is updated before this node's own result is created.
                if (element.GetOptions().IsSchemaNode()) {
                    enumerator.SetCurrentName(element.Name);
                }
                path = BuildPath(element, parentPath, position);
            }

            protected internal virtual IEnumerator GetChildEnumerator() {
                return childEnumerator;
            }

            protected internal virtual void SetChildEnumerator(IEnumerator enumerator) {
                childEnumerator = enumerator;
            }

            protected internal virtual Xmp.IPropertyInfo GetCurrentResult() {
                return currentResult;
            }

            protected internal virtual void SetCurrentResult(Xmp.IPropertyInfo result) {
                currentResult = result;
            }

            public virtual object Current {
                get {
                    return currentResult;
                }
            }

            public virtual bool MoveNext() {
                if (state == 0) {
                    return MoveToSelf();
                }
                if (state == 1) {
                    if (childEnumerator == null) {
                        childEnumerator = node.IterateChildren();
                    }
                    bool moved = MoveNextFrom(childEnumerator);
                    // When children run out, qualifiers come next unless the options omit them;
                    // childEnumerator is cleared so the state-2 branch fetches IterateQualifier.
                    if (!moved && node.HasQualifier() && !navigator.GetOptions().IsOmitQualifiers()) {
                        state = 2;
                        childEnumerator = null;
                        moved = MoveNext();
                    }
                    return moved;
                }
                if (childEnumerator == null) {
                    childEnumerator = node.IterateQualifier();
                }
                return MoveNextFrom(childEnumerator);
            }

            public virtual void Reset() {
                throw new System.NotSupportedException();
            }

            /// <summary>
            /// State moves to 1 first, so the recursive MoveNext for a skipped node continues with
            /// its children instead of returning here.
            /// </summary>
            protected internal virtual bool MoveToSelf() {
                state = 1;
                // The root (no parent) is never yielded itself, and with option IsJustLeafNodes set
                // neither is any node whose HasChildren check holds; walking then goes straight on
                // to the children.
                if (node.Parent != null) {
                    if (!navigator.GetOptions().IsJustLeafNodes() || !node.HasChildren()) {
                        currentResult = CreateResult(node, navigator.GetCurrentName(), path);
                        return true;
                    }
                }
                return MoveNext();
            }

            /// <summary>
            /// Returns the next item of the current child's nested walk; when that is exhausted it
            /// starts one for each following child, skipping walks that yield nothing, until
            /// children runs out.
            /// </summary>
            private bool MoveNextFrom(IEnumerator children) {
                // The outermost enumerator reaching this point consumes a pending restart: its
                // nested walk is dropped, so the rest of that child's subtree is skipped and
                // walking resumes at the next child.
                if (navigator.restartRequested) {
                    navigator.restartRequested = false;
                    subEnumerator = EmptyList.GetEnumerator();
                }
                bool hasNext = subEnumerator.MoveNext();
                while (!hasNext && children.MoveNext()) {
                    Xmp.XmpNode child = (Xmp.XmpNode)children.Current;
                    childCount++;
                    subEnumerator = new NavigationEnumerator.AxisEnumerator(navigator, child, path, childCount);
                    hasNext = subEnumerator.MoveNext();
                }
                if (hasNext) {
                    currentResult = (Xmp.IPropertyInfo)subEnumerator.Current;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Root and schema nodes get a null path, which their children treat as an empty parent
            /// path.
            /// </summary>
            protected internal virtual string BuildPath(Xmp.XmpNode element, string parentPath, int position) {
                if (element.Parent == null || element.GetOptions().IsSchemaNode()) {
                    return null;
                }
                string separator, step;
                // Array items are addressed by position with no separator; the third item gets
                // GetString(12672) + "3" + GetString(55872) appended directly to the parent path.
                if (element.Parent.GetOptions().IsArray()) {
                    separator = "";
                    step = Resources.StringTable.GetString(12672) + System.Convert.ToString(position) + Resources.StringTable.GetString(55872);
                } else {
                    separator = Resources.StringTable.GetString(2082);
                    step = element.Name;
                }
                if (string.IsNullOrEmpty(parentPath)) {
                    return step;
                }
                // IsJustLeafName keeps only the last step, dropping its first character when it
                // starts with the string-table prefix.
                if (navigator.GetOptions().IsJustLeafName()) {
                    if (step.StartsWith(Resources.StringTable.GetString(149090))) {
                        return step.Substring(1);
                    }
                    return step;
                }
                return parentPath + separator + step;
            }

            protected internal virtual Xmp.IPropertyInfo CreateResult(Xmp.XmpNode element, string name, string resultPath) {
                string value = element.GetOptions().IsSchemaNode() ? null : element.Value;
                return new ResultNode(element, name, resultPath, value);
            }

            static AxisEnumerator() {
                EmptyList = new System.Collections.ArrayList();
            }

            private class ResultNode : Xmp.IPropertyInfo, Attributes.IAttributeValue {
                private readonly string name;

                private readonly Xmp.XmpNode node;

                private readonly string path;

                private readonly string value;

                public ResultNode(Xmp.XmpNode element, string name, string path, string value) {
                    node = element;
                    this.name = name;
                    this.path = path;
                    this.value = value;
                }

                /// <summary>
                /// Non-schema nodes resolve a namespace URI from their name's prefix through the
                /// schema registry; schema nodes return the stored schema name.
                /// </summary>
                public virtual string GetNamespace() {
                    if (!node.GetOptions().IsSchemaNode()) {
                        QualifiedName qualifiedName = new QualifiedName(node.Name);
                        return MetaFactory.GetSchemaRegistry().GetNamespaceUri(qualifiedName.GetPrefix());
                    }
                    return name;
                }

                /// <summary>
                /// Returns the stored path built by BuildPath, which is null for root and schema
                /// nodes.
                /// </summary>
                public virtual string GetNamespaceUri() {
                    return path;
                }

                public virtual string Value {
                    get {
                        return value;
                    }
                }

                public virtual Attributes.OutputOptions GetKind() {
                    return node.GetOptions();
                }

                public virtual string Language {
                    get {
                        return null;
                    }
                }
            }
        }

        private class ChildAxisEnumerator : AxisEnumerator {
            private readonly IEnumerator children;

            private readonly NavigationEnumerator owner;

            private readonly string basePath;

            private int position;

            public ChildAxisEnumerator(NavigationEnumerator enumerator, Xmp.XmpNode element, string parentPath) : base(enumerator, element, parentPath, 0) {
                owner = enumerator;
                if (element.GetOptions().IsSchemaNode()) {
                    enumerator.SetCurrentName(element.Name);
                }
                // The start node's path, rebuilt with position 1, becomes the parent path for
                // every child.
                basePath = BuildPath(element, parentPath, 1);
                children = element.IterateChildren();
            }

            public override bool MoveNext() {
                // A pending restart ends this walk; the flag is not cleared here.
                if (owner.restartRequested) {
                    return false;
                }
                if (children.MoveNext()) {
                    Xmp.XmpNode child = (Xmp.XmpNode)children.Current;
                    if (child != null) {
                        position++;
                        string childPath = null;
                        if (child.GetOptions().IsSchemaNode()) {
                            owner.SetCurrentName(child.Name);
                        } else if (child.Parent != null) {
                            childPath = BuildPath(child, basePath, position);
                        }
                        // With IsJustLeafNodes, children that have children are skipped; the
                        // recursive call below moves to the next child, one stack frame per
                        // skipped child.
                        if (!owner.GetOptions().IsJustLeafNodes() || !child.HasChildren()) {
                            SetCurrentResult(CreateResult(child, owner.GetCurrentName(), childPath));
                            return true;
                        }
                    }
                    return MoveNext();
                }
                return false;
            }
        }
    }
}
