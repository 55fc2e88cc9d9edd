/*
 * Maps a message id to a new handler instance. The id is normalized, replaced by an alias when the
 * static alias table has one, and then compared against string-table entries to pick a handler
 * class. There are two parallel resolvers: one returns plain handlers, the other builds handlers
 * around a data string and a buffered reader. Each throws UnsupportedMessageException when nothing
 * matches. The alias table is filled once in the static constructor and only read afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Identifiers;
using MessageKindRegistry;
using MappingUtilities;
using Resources;
using Bootstrap;

namespace MessageRouting
{
    internal sealed class HandlerFactory
    {
        /// <summary>
        /// Keys are message-kind ids; the values are string-table entries that
        /// ResolveHandlerWithDataById recognizes.
        /// </summary>
        private static readonly IDictionary typeAliases;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private HandlerFactory()
        {
            Bootstrapper.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static HandlerFactory()
        {
            Bootstrapper.Initialize();
            typeAliases = PathNormalizer.CreateDictionary();
            // The text kind's alias leads to PayloadHandler and the binary kind's alias to
            // StreamPayloadHandler in the data resolver.
            typeAliases[KnownMessageKinds.TextMessageKind.Id] = StringTable.GetString(111876);
            typeAliases[KnownMessageKinds.BinaryMessageKind.Id] = StringTable.GetString(111910);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IMessageHandler ResolveHandler(Message message)
        {
            return ResolveHandlerById(message.Id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IMessageHandler ResolveHandlerById(string messageId)
        {
            string key = PathNormalizer.Normalize(messageId);
            string alias = (string)typeAliases[key];
            // With no alias, the normalized id itself is matched, so kinds missing from the table
            // can still resolve by their own name.
            if (alias == null)
            {
                alias = key;
            }

            if (alias == StringTable.GetString(111314) || alias == StringTable.GetString(111322))
                return new TextMessageHandler();

            if (alias == StringTable.GetString(111352))
                return new BinaryMessageHandler();

            if (alias == StringTable.GetString(111378))
                return new ImageMessageHandler();

            if (alias == StringTable.GetString(111392))
                return new FileMessageHandler();

            // The message carries the caller's original messageId, not the normalized key.
            throw new UnsupportedMessageException(StringTable.GetString(111946) + messageId + StringTable.GetString(46002));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IMessageHandler ResolveHandlerWithData(Message message, string data)
        {
            return ResolveHandlerWithDataById(message.Id, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IMessageHandler ResolveHandlerWithDataById(string messageId, string data)
        {
            string key = PathNormalizer.Normalize(messageId);
            string alias = (string)typeAliases[key];
            if (alias == null)
            {
                alias = key;
            }

            // A direct match or the text kind's alias lands here, and each call builds its own new
            // reader chain.
            if (alias == StringTable.GetString(111982) || alias == StringTable.GetString(111876))
                return new PayloadHandler(data,
                    new BufferedReader(new DefaultReader()));

            if (alias == StringTable.GetString(111910))
                return new StreamPayloadHandler(data,
                    new BufferedReader(new DefaultReader()));

            throw new UnsupportedMessageException(StringTable.GetString(112012) + messageId + StringTable.GetString(46002));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTypeAlias(Message message)
        {
            // Looks up message.Id as given, without the normalization the resolvers apply, so an
            // id written differently may miss its alias.
            return (string)typeAliases[message.Id];
        }
    }
}
