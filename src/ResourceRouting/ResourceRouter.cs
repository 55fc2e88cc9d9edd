/*
 * Checks a slash-separated store kind against a route registry's items and wraps those items in a
 * RouteSet. ResolveRouteSet normalizes and splits the kind, and requires its second segment to
 * equal one fixed table string. It then uses the first segment to choose the route type that every
 * item must have, and EnsureItemsOfType enforces that check. Any failure throws before a RouteSet
 * is built.
 */
using System;

namespace ResourceRouting
{
    internal sealed class ResourceRouter
    {
        [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ResourceRouter()
        {
            global::Bootstrap.Bootstrapper.Initialize();
        }

        [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::Collections.ICollectionSource ResolveRouteSet(
            string storeKind, global::IRouteRegistry storeProvider)
        {
            if (storeKind == null)
            {
                throw new global::System.ArgumentNullException( global::Resources.StringTable.GetString( 172082));
            }
            // The error messages below include the original storeKind, not its normalized form.
            // For example, a normalized "x/y" splits into ["x", "y"], and any segments after the
            // second are ignored.
            var storeParts = 
                global::PathNormalizer.Normalize(storeKind)
                    .Split(
                        new char[] { '/' });
            if (storeParts.Length < 2)
            {
                throw new global::System.ArgumentException(
                    global::Resources.StringTable.GetString( 172082));
            }
            if( storeParts[1] != global::Resources.StringTable.GetString( 186434))
            {
                throw new global::RouteException(
                    global::Resources.StringTable.GetString( 186458) + storeKind + global::Resources.StringTable.GetString( 186498));
            }
            // The registry is cast to IRouteProvider to read its items. An unrecognized first
            // segment still throws below, but only after these items have been fetched.
            var storeItems = ((global::IRouteProvider)storeProvider).GetItems();
            var routeKind = storeParts[0];
            if (routeKind == global::Resources.StringTable.GetString( 186534))
            {
                EnsureItemsOfType(storeItems, typeof(global::PageRoute));
            }
            else if (routeKind == global::Resources.StringTable.GetString( 17438))
            {
                EnsureItemsOfType(storeItems, typeof(global::ImageRoute));
            }
            else if (routeKind == global::Resources.StringTable.GetString( 186578))
            {
                EnsureItemsOfType(storeItems, typeof(global::ScriptRoute));
            }
            else if (routeKind == global::Resources.StringTable.GetString( 165588))
            {
                EnsureItemsOfType(storeItems, typeof(global::StyleRoute));
            }
            else
            {
                throw new global::RouteException(
                    global::Resources.StringTable.GetString( 186458) + storeKind + global::Resources.StringTable.GetString( 186498));
            }

            // Reached only when every item matched the route type chosen above.
            return new global::RouteSet(storeItems);
        }

        [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EnsureItemsOfType(global::System.Collections.ICollection items, global::System.Type expectedType)
        {
            // An empty collection passes. A null item fails, because IsInstanceOfType returns
            // false for null, and the scan stops at the first mismatch.
            foreach(var item in items)
            {
                if( !expectedType.IsInstanceOfType(item))
                {
                    throw new global::System.InvalidCastException(
                        global::Resources.StringTable.GetString( 186612) + expectedType.FullName);
                }
            }
        }
    }
}
