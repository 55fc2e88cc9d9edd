/*
 * Abstract base that turns a recorded key-exchange-and-cipher opcode into the objects a caller
 * needs: a stream writer, a stream wrapper and a transform. The constructor keeps the agreement
 * and vector, Initialize keeps the payload buffer, AddFont records the opcode and AddImage records
 * the state flag. GetStreamWriter and GetPipe read those stored values, so Initialize and AddFont
 * must run before them.
 */
using System.Collections;

using Agreements;
using Documents;
using Streams;
using Vectors;
using Wrappers;

namespace Codec {
	internal abstract class OpcodeChannel : IDocument {
		protected IAgreement factory;

		protected IVector context;

		protected PayloadBuffer buffer;

		protected StateFlag state;

		protected OpcodeKind opcode;

		public OpcodeChannel(IAgreement agreement, IVector vector) {
			factory = agreement;
			context = vector;
		}

		public abstract ReadResult GetFilterChain();

		public virtual void Initialize(PayloadBuffer payload) {
			buffer = payload;
		}

		public virtual OpcodeKind[] GetFonts() {
			// Six kinds come back, grouped DhePsk, then RsaPsk, then Psk, with Aes256 before
			// Aes128 in each group; the Rc4 and TripleDes kinds accepted below are not offered
			// here.
			OpcodeKind[] kinds = new OpcodeKind[6]; kinds[0] = OpcodeKind.DhePskAes256;
			kinds[1] = OpcodeKind.DhePskAes128;
			kinds[2] = OpcodeKind.RsaPskAes256;
			kinds[3] = OpcodeKind.RsaPskAes128;
			kinds[4] = OpcodeKind.PskAes256;
			kinds[5] = OpcodeKind.PskAes128;
			return kinds;
		}

		public virtual IDictionary GetMetadata() { return null; }

		public virtual StateFlag[] GetImages() {
			// A fresh one-element array whose entry is left at the type's default value.
			return new StateFlag[1];
		}

		public virtual void Load(byte[] data) { }

		public virtual void AddFont(OpcodeKind kind) {
			opcode = kind;
		}

		public virtual void AddImage(StateFlag flag) {
			state = flag;
		}

		public virtual void SetCompressed(bool enabled) { }

		public virtual void SetMetadata(IDictionary metadata) { }

		public virtual IStreamWriter GetStreamWriter() {
			// Only the key-exchange family picks the operation, and the cipher part is ignored
			// here; an opcode outside these twelve cases throws InvalidOpcodeException with
			// InternalError.
			switch (opcode) {
				case OpcodeKind.PskRc4:
				case OpcodeKind.PskTripleDes:
				case OpcodeKind.PskAes128:
				case OpcodeKind.PskAes256:
					return CreateOperation(OperationKind.Psk);
				case OpcodeKind.RsaPskRc4:
				case OpcodeKind.RsaPskTripleDes:
				case OpcodeKind.RsaPskAes128:
				case OpcodeKind.RsaPskAes256:
					return CreateOperation(OperationKind.RsaPsk);
				case OpcodeKind.DhePskRc4:
				case OpcodeKind.DhePskTripleDes:
				case OpcodeKind.DhePskAes128:
				case OpcodeKind.DhePskAes256:
					return CreateOperation(OperationKind.DhePsk);
				default:
					throw new InvalidOpcodeException(ErrorCode.InternalError);
			}
		}

		public virtual IStreamWrapper GetStreamWrapper() {
			// Only StateFlag.None yields a NullTerminator, and any other flag recorded by AddImage
			// throws.
			if (state == StateFlag.None) { return new NullTerminator(); } throw new InvalidOpcodeException(ErrorCode.InternalError);
		}

		public virtual Transform GetPipe() {
			// Only the cipher part picks the mode, so all three families share it; every case
			// passes HmacSha1 and the buffer stored by Initialize to the agreement.
			switch (opcode) {
				case OpcodeKind.PskTripleDes:
				case OpcodeKind.DhePskTripleDes:
				case OpcodeKind.RsaPskTripleDes:
					return factory.ComputeAgreement(buffer, TransformMode.TripleDes, TransformFlags.HmacSha1);
				case OpcodeKind.PskAes128:
				case OpcodeKind.DhePskAes128:
				case OpcodeKind.RsaPskAes128:
					return factory.ComputeAgreement(buffer, TransformMode.Aes128, TransformFlags.HmacSha1);
				case OpcodeKind.PskAes256:
				case OpcodeKind.DhePskAes256:
				case OpcodeKind.RsaPskAes256:
					return factory.ComputeAgreement(buffer, TransformMode.Aes256, TransformFlags.HmacSha1);
				case OpcodeKind.PskRc4:
				case OpcodeKind.DhePskRc4:
				case OpcodeKind.RsaPskRc4:
					return factory.ComputeAgreement(buffer, TransformMode.Rc4, TransformFlags.HmacSha1);
				default:
					throw new InvalidOpcodeException(ErrorCode.InternalError);
			}
		}

		protected virtual IStreamWriter CreateOperation(OperationKind kind) {
			// Combines the buffer from Initialize with the vector from the constructor, and
			// subclasses can override it to supply another writer.
			return new OperationImpl(buffer, kind, context);
		}
	}
}
