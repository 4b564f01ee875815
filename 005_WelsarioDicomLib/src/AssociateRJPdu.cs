/*
 * Builds, writes and parses the association reject PDU. Its body is always four bytes: a reserved
 * byte, the result byte and a two-byte code held as SourceReason, which ToString maps to readable
 * text.
 */
using System;
using System.IO;

namespace Welsario.Dicom.Lib {
  public class AssociateRJPdu : DimsePdu {
    /// <summary>
    /// Each value packs two bytes into one number, e.g. 0x0107 is the bytes 0x01 and 0x07. A code
    /// read from the wire that is not listed still casts, and ToString shows it as an unknown
    /// reason.
    /// </summary>
    public enum RejectionReason {
      NoReasonGiven                   = 0x0101,
      ApplicationContextNameNotSupported= 0x0102,
      CallingAETitleNotRecognized     = 0x0103,
      CalledAETitleNotRecognized      = 0x0107,
      ProtocolVersionNotSupported     = 0x0202,
      TemporaryCongestion             = 0x0301,
      LocalLimitExceeded              = 0x302,
    }
    public readonly byte Result; // 1 - Rejected (permanent), 2 - Rejected (transient)
    public readonly RejectionReason SourceReason;
    public AssociateRJPdu(RejectionReason reason) : base(DimsePduType.AssociateRJ) { 
      // Rejections built here always carry result 2, whatever the reason passed in.
      this.Result = 0x02;
      this.SourceReason = reason;
    }
    public AssociateRJPdu(Stream stream) : base(DimsePduType.AssociateRJ) {
      // The length field must be exactly 4, and the reserved byte after it is skipped unread.
      if (DimsePdu.ReadLen4(stream) != 0x04) { throw new InvalidDataException(Type); }
      stream.ReadByte();
      this.Result = (byte)stream.ReadByte();
      this.SourceReason = (RejectionReason)DimsePdu.ReadLen2(stream);
    }
    public override void Write(Stream stream) {
      // The header announces 4 body bytes, matching the reserved byte, result byte and two-byte
      // code written next, which is the layout the stream constructor expects.
      DimsePdu.WriteHead(stream, this.Type, 0x04);
      stream.WriteByte(0x00);
      stream.WriteByte(this.Result);
      DimsePdu.WriteLen2(stream, (int)this.SourceReason);
    }
    public override string ToString() {
      string reason = "";
      switch (this.SourceReason) {
        case RejectionReason.NoReasonGiven            : reason = "No reason given."; break;
        case RejectionReason.ApplicationContextNameNotSupported: reason = "Application context name not supported."; break;
        case RejectionReason.CallingAETitleNotRecognized: reason = "Calling AE title not recognized."; break;
        case RejectionReason.CalledAETitleNotRecognized: reason = "Called AE title not recognized."; break;
        case RejectionReason.ProtocolVersionNotSupported: reason = "Protocol version not supported."; break;
        case RejectionReason.TemporaryCongestion      : reason = "Temporary congestion."; break;
        case RejectionReason.LocalLimitExceeded       : reason = "Local limit exceeded."; break;
        default                                       : reason = "Unknown reason."; break;
      }
      return string.Format("ASSOCIATE-RJ PDU '{0}'", reason);
    }
  }
}
