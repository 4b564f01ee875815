/*
 * Reads and writes the association request PDU together with the nested items it carries. Parsing
 * reads a fixed header, then loops over variable items through DimsePduItem.ReadItem, which
 * dispatches on the type byte to a constructor that reads its own two-byte length and body.
 * Containers recurse the same way, wrapping the stream in a ProxyStream whose BytesReaded count
 * lets each loop subtract the bytes an item consumed from its remaining length. Writing reverses
 * this: every container serializes its children into a MemoryStream first, so the length can be
 * emitted before the body. AssociateACPdu reuses the protected constructors with its own PDU type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Welsario.Dicom.Lib {
  public class AssociateRQPdu : DimsePdu {
    /// <summary>
    /// The new modifier hides the base class's ProtocolVersion member, so code holding a DimsePdu
    /// reference reads the base member, not this field.
    /// </summary>
    new public readonly int ProtocolVersion;
    public    readonly string CalledAETitle;
    public    readonly string CallingAETitle;
    public    readonly string ApplicationContextName;
    /// <summary>
    /// Typed as the item base class so request and accept contexts both fit. The public stream
    /// constructors then restrict which kind is allowed.
    /// </summary>
    public    readonly DimsePduItem[] PresentationContexts;
    /// <summary>
    /// Stays null when a parsed PDU carries no user info item; Write then omits the item and
    /// ToString treats it as empty.
    /// </summary>
    public    readonly DimsePduItem[] UserInfo;

    public AssociateRQPdu(string calledAETitle, string callingAETitle, PresentationContextRQItem[] presentationContexts, DimsePduItem[] userInfo) : base(DimsePduType.AssociateRQ) {
      this.ProtocolVersion = 0x0001;
      this.CalledAETitle = calledAETitle;
      this.CallingAETitle = callingAETitle;
      // Fixed DICOM application context UID; only the stream constructor can set a different name.
      this.ApplicationContextName = "1.2.840.10008.3.1.1.1"; // DICOM Application Context Name
      this.PresentationContexts = presentationContexts;
      this.UserInfo = userInfo;
    }

    /// <summary>
    /// Lets the accept PDU copy the request's identifying fields while supplying its own contexts
    /// and user info.
    /// </summary>
    protected AssociateRQPdu(DimsePduType type, AssociateRQPdu assocPdu, DimsePduItem[] presentationContexts, DimsePduItem[] userInfo) : base(type) {
      this.ProtocolVersion      = assocPdu.ProtocolVersion;
      this.CalledAETitle        = assocPdu.CalledAETitle;
      this.CallingAETitle       = assocPdu.CallingAETitle;
      this.ApplicationContextName = assocPdu.ApplicationContextName;
      this.PresentationContexts = presentationContexts;
      this.UserInfo             = userInfo;
    }

    /// <summary>
    /// Rejects any accept-type context, since the shared parser below admits both kinds.
    /// </summary>
    public AssociateRQPdu(Stream stream) : this(DimsePduType.AssociateRQ, stream) {
      foreach (var item in this.PresentationContexts) {
        if (!(item is PresentationContextRQItem)) { throw new InvalidDataException(Type); }
      }
    }

    /// <summary>
    /// The length is read from the stream and the fixed part is then consumed: 2 bytes version, 2
    /// reserved, two 16-byte titles and 32 reserved bytes, 68 in all, which is why len drops by 68
    /// before the item loop.
    /// </summary>
    protected AssociateRQPdu(DimsePduType type, Stream stream) : base(type) {
      int len = DimsePdu.ReadLen4(stream);
      this.ProtocolVersion = DimsePdu.ReadLen2(stream);      
      stream.ReadByte();
      stream.ReadByte();
      { byte[] temp = new byte[16];
        stream.Read(temp, 0, 16);
        // Titles are trimmed of NULs and spaces because Write pads them with spaces, e.g.
        // "STORESCP" goes out as 8 letters plus 8 spaces and comes back as "STORESCP".
        this.CalledAETitle = ASCIIEncoding.ASCII.GetString(temp).Trim(new char[] { '\0', ' ' });
        stream.Read(temp, 0, 16);
        this.CallingAETitle = ASCIIEncoding.ASCII.GetString(temp).Trim(new char[] { '\0', ' ' });
      }
      for (int i = 0; i < 0x20; i++) { stream.ReadByte(); } // reserved
      len -= 68;

      var presentationContexts = new List<DimsePduItem>();
      // The proxy counts consumed bytes, so the difference around ReadItem is a whole item's size
      // including its 4-byte header. For example, a 21-character context name consumes 1 + 1 + 2 +
      // 21 = 25 bytes.
      var proxyStream = ProxyStream.ToProxyStream(stream);
      try {
        // Loops until the remaining length reaches zero or goes below it; an overshoot leaves len
        // negative and is rejected after the loop.
        while (len > 0) {
          long beginPos = proxyStream.BytesReaded;
          var item = DimsePduItem.ReadItem(proxyStream);
          switch (item.Type) {
            case DimsePduItem.DimsePduItemType.ApplicationContextItem: {
                // A later application context item overwrites an earlier one; if none appears, the
                // name stays null.
                this.ApplicationContextName = ((ApplicationContextItem)item).Data;
              } break;
            case DimsePduItem.DimsePduItemType.PresentationContextRQItem:
            // Both kinds are collected here in stream order, and the public constructors decide
            // which kind is allowed.
            case DimsePduItem.DimsePduItemType.PresentationContextACItem: {
                presentationContexts.Add(item);
              } break;
            case DimsePduItem.DimsePduItemType.UserInfoItems: {
                // If several user info items occur, the last one wins.
                this.UserInfo = ((UserInfoItems)item).Items;
              } break;
            // Every other item type, including unknown codes that ReadItem returns with type
            // Unknown, fails the whole PDU.
            default: throw new InvalidDataException(type, string.Format("Unexpected item type '{0}'.", item.Type));
          }
          len -= (int)(proxyStream.BytesReaded - beginPos);
        }
      } catch (DimsePduItem.InvalidDataException ex) { throw new InvalidDataException(this.Type, ex); }
      if (len < 0) { throw new InvalidDataException(type); }
      this.PresentationContexts = presentationContexts.ToArray();
    }

    public override void Write(Stream stream) {
      // Validation runs before any byte is written, so bad titles throw while the target stream is
      // still untouched.
      this.Validate();
      // The body is built in memory first because the PDU header must state its total length.
      using (MemoryStream memStream = new MemoryStream()) { 
        DimsePdu.WriteLen2(memStream, this.ProtocolVersion);
        memStream.WriteByte(0);
        memStream.WriteByte(0);
        { byte[] temp = ASCIIEncoding.ASCII.GetBytes(CalledAETitle);
          memStream.Write(temp, 0, temp.Length);
          // Pads each title with spaces to exactly 16 bytes. Validate keeps the length between 1
          // and 16, and ASCII encoding gives one byte per character, so 0 to 15 pad bytes follow.
          for (int i = 0; i < 16 - temp.Length; i++) { memStream.WriteByte(0x20); }
          temp = ASCIIEncoding.ASCII.GetBytes(this.CallingAETitle);
          memStream.Write(temp, 0, temp.Length);
          for (int i = 0; i < 16 - temp.Length; i++) { memStream.WriteByte(0x20); }
        }
        // These 32 reserved bytes, with the 4 version bytes and the two 16-byte titles, make up
        // the 68-byte fixed part the reader subtracts.
        for (int i = 0; i < 32; i++) { memStream.WriteByte(0); }
        
        // The application context item is always written first, before the contexts, whether the
        // name came from the constructor or from a parsed stream.
        new ApplicationContextItem(this.ApplicationContextName).Write(memStream);
        
        // Contexts go out in array order, each writing its own item header.
        foreach (var item in this.PresentationContexts) {
          item.Write(memStream);
        }
        // With no user info the item is left out entirely, mirroring the reader, which leaves
        // UserInfo null.
        if (this.UserInfo != null) {
          var userInfo = new UserInfoItems(this.UserInfo);
          userInfo.Write(memStream);
        }
        // The header carries the body length measured from the memory stream; the buffered body is
        // then copied after it.
        DimsePdu.WriteHead(stream, this.Type, (int)memStream.Length);
        memStream.WriteTo(stream);
      }
    }

    public string[] AbstractSyntaxNames {
      get {
        var list = new List<string>();
        // The cast requires request items, which the public request constructors guarantee; the
        // result keeps the contexts' order.
        foreach (var presContext in this.PresentationContexts) { list.Add(((PresentationContextRQItem)presContext).AbstractSyntaxName); }
        return list.ToArray();
      }
    }
    public override string ToString() {
      var presContList = new List<string>();
      foreach (PresentationContextRQItem presContext in this.PresentationContexts) { presContList.Add(presContext.ToString()); }

      var userInfo = new List<string>();
      foreach (var item in this.UserInfo ?? new DimsePduItem[0]) { userInfo.Add(item.ToString()); }

      return string.Format(
        "ASSOCIATE-RQ PDU Called AE: {0}; Calling AE: {1};\r\n\t\t{{\r\n\t\t\t\t{2}\r\n\t\t}}\r\n\t\t{{\r\n\t\t\t\t{3}\r\n\t\t}}",
        this.CalledAETitle, this.CallingAETitle, string.Join(",\r\n\t\t\t\t", presContList.ToArray()), string.Join(",\r\n\t\t\t\t", userInfo.ToArray()));
    }

    /// <summary>
    /// Each title occupies exactly 16 bytes on the wire, so null, empty and longer titles are
    /// refused before writing.
    /// </summary>
    protected override void Validate() {
      base.Validate();
      if (this.CalledAETitle == null) { throw new Exception(string.Format("CalledAETitle == null")); }
      if (this.CalledAETitle.Length == 0 || this.CalledAETitle.Length > 16) { throw new Exception(string.Format("CalledAETitle: '{0}' (CalledAETitle.Length == 0 || CalledAETitle.Length > 16)", this.CalledAETitle)); }
      if (this.CallingAETitle == null) { throw new Exception(string.Format("CallingAETitle == null")); }
      if (this.CallingAETitle.Length == 0 || this.CallingAETitle.Length > 16) { throw new Exception(string.Format("CallingAETitle: '{0}' (CalledAETitle.Length == 0 || CalledAETitle.Length > 16)", this.CallingAETitle)); }
    }

    #region Items
    /// <summary> Various Items which contain application-context, user-information. </summary>
    public class DimsePduItem {
      /// <summary>
      /// The numeric values are the wire type codes that ReadItem switches on and that Write puts
      /// in the first header byte.
      /// </summary>
      public enum DimsePduItemType : byte {
        Unknown                         = 0x00,
        ApplicationContextItem          = 0x10,
        PresentationContextRQItem       = 0x20,
        PresentationContextACItem       = 0x21,
        AbstractSyntaxSubItem           = 0x30,
        TransferSyntaxSubItem           = 0x40,
        /// <summary> User-Information, baseline </summary>
        UserInfoItems                   = 0x50,
        /// <summary> User-Information, extended; not needed by us </summary>
        UserInfoMaxLenSubItem           = 0x51,
        /// <summary> User-Information, baseline </summary>
        UserInfoImplUIDSubItem          = 0x52,
        /// <summary> User-Information, extended; not needed by us </summary>
        UserInfoAsyncOpWindow           = 0x53,
        /// <summary> User-Information, extended; not needed by us </summary>
        UserInfoRoleSelection           = 0x54,
        /// <summary> User-Information, baseline </summary>
        UserInfoImplNameSubItem         = 0x55,
      }
      public readonly DimsePduItemType Type;
      public DimsePduItem(DimsePduItemType type) { this.Type = type; }
      /// <summary>
      /// Writes the 4-byte item header: type code, a zero reserved byte and the two-byte body
      /// length. Subclasses call it, then write a body of exactly that length.
      /// </summary>
      public virtual void Write(Stream stream, int len) {
        if (len < 0) { throw new ArgumentException("Negative pdu len.", "len"); }
        stream.WriteByte((byte)this.Type);
        stream.WriteByte(0);
        DimsePdu.WriteLen2(stream, len);
      }
      /// <summary>
      /// Each writable item overrides this, so an item without its own override throws here.
      /// </summary>
      public virtual void Write(Stream stream) { throw new InvalidOperationException(); }

      /// <summary>
      /// Reads the type byte and the reserved byte, then hands the stream to the matching
      /// constructor, which reads the length and body. Unlisted codes become UserUnknownSubItem,
      /// keeping raw bytes; at end of stream ReadByte returns -1, which casts to 0xFF and also
      /// lands in the default branch.
      /// </summary>
      public static DimsePduItem ReadItem(Stream stream) {
        byte type = (byte)stream.ReadByte();
        stream.ReadByte();
        switch (type) {
          case 0x10: return new ApplicationContextItem(stream);
          case 0x20: return new PresentationContextRQItem(stream);
          case 0x21: return new PresentationContextACItem(stream);
          case 0x30: return new AbstractSyntaxSubItem(stream);
          case 0x40: return new TransferSyntaxSubItem(stream);
          case 0x50: return new UserInfoItems(stream);
          case 0x51: return new UserInfoMaxLenSubItem(stream);
          case 0x52: return new UserInfoImplUIDSubItem(stream);
          case 0x53: return new UserInfoAsyncOpWindowSubItem(stream);
          case 0x54: return new UserInfoRoleSelection(stream);
          case 0x55: return new UserInfoImplNameSubItem(stream);
          default: return new UserUnknownSubItem(type, stream);
        }
      }

      public class InvalidDataException : Exception {
        public InvalidDataException(DimsePduItemType itemType) : base(string.Format("Invalid data for PDU Item '{0}'.", itemType.ToString())) { }
        public InvalidDataException(DimsePduItemType itemType, string message) : base(string.Format("Invalid data for PDU Item '{0}'. {1}", itemType.ToString(), message)) { }
      }
    }

    /// <summary> An item which contains a text only. </summary>
    public class SimpleTextPduItem : DimsePduItem {
      public readonly string Data;
      protected SimpleTextPduItem(DimsePduItemType type, string data) : base(type) { this.Data = data; }
      /// <summary>
      /// The body is the two-byte length followed by that many bytes decoded as ASCII.
      /// </summary>
      protected SimpleTextPduItem(DimsePduItemType type, Stream stream) : base(type) {
        int len = DimsePdu.ReadLen2(stream);
        if (len < 0) { throw new InvalidDataException(type, "Negative len."); }
        byte[] temp = new byte[len];
        stream.Read(temp, 0, len);
        this.Data = ASCIIEncoding.ASCII.GetString(temp);
      }
      public override void Write(Stream stream) {
        // ASCII encoding yields one byte per character, so Data.Length matches the number of body
        // bytes written next.
        base.Write(stream, this.Data.Length);
        byte[] temp = ASCIIEncoding.ASCII.GetBytes(this.Data);
        stream.Write(temp, 0, temp.Length);
      }
    }

    /// <summary> The Application Context Item structure is used to convey the name of the Application-context for the association. </summary>
    public class ApplicationContextItem : SimpleTextPduItem {
      public ApplicationContextItem(string applicationName) : base(DimsePduItemType.ApplicationContextItem, applicationName) { }
      public ApplicationContextItem(Stream stream) : base(DimsePduItemType.ApplicationContextItem, stream) { }
    }
    
    /// <summary> The presentation context is that component of the Upper Layer Service that enables two Application-Entities to negotiate the presentation (i.e., encoding/decoding) aspects of service quality. </summary>
    public class PresentationContextRQItem : DimsePduItem {
      public readonly byte ID;
      public readonly string AbstractSyntaxName;
      public readonly List<string> TransferSyntaxNames;
      public PresentationContextRQItem(byte id, string abstractSyntaxName, params string[] transferSyntaxNames) : base(DimsePduItemType.PresentationContextRQItem) {
        this.ID = id;
        this.AbstractSyntaxName = abstractSyntaxName;
        this.TransferSyntaxNames = new List<string>(transferSyntaxNames);
      }
      /// <summary>
      /// The body starts with the context ID and three reserved bytes, hence len -= 4. Sub-items
      /// follow until the length is used up: the last abstract syntax wins, and transfer syntaxes
      /// are appended in stream order.
      /// </summary>
      public PresentationContextRQItem(Stream stream) : base(DimsePduItemType.PresentationContextRQItem) {
        int len = DimsePdu.ReadLen2(stream);
        this.ID = (byte)stream.ReadByte();
        stream.ReadByte();
        stream.ReadByte();
        stream.ReadByte();
        len -= 4;
        this.TransferSyntaxNames = new List<string>();
        var proxyStream = ProxyStream.ToProxyStream(stream);
        while (len > 0) { 
          long beginPos = proxyStream.BytesReaded;
          var item = DimsePduItem.ReadItem(proxyStream);
          switch (item.Type) {
            case DimsePduItemType.AbstractSyntaxSubItem: this.AbstractSyntaxName = ((AbstractSyntaxSubItem)item).Data; break;
            case DimsePduItemType.TransferSyntaxSubItem: this.TransferSyntaxNames.Add(((TransferSyntaxSubItem)item).Data); break;
            // Only abstract and transfer syntax sub-items may appear inside a request context.
            default: throw new InvalidDataException(this.Type, string.Format("Unexpected sub-item type '{0}'.", item.Type.ToString()));
          }
          len -= (int)(proxyStream.BytesReaded - beginPos);
        }
        if (len < 0) { throw new InvalidDataException(this.Type); }
      }
      /// <summary>
      /// Writes the ID and three reserved bytes, then one abstract syntax sub-item and one sub-item
      /// per transfer syntax, all buffered so the item length is known.
      /// </summary>
      public override void Write(Stream stream) {
        using (MemoryStream memStream = new MemoryStream()) {
          memStream.WriteByte(this.ID);
          memStream.WriteByte(0);
          memStream.WriteByte(0);
          memStream.WriteByte(0);
          
          var abstractSyntaxItem = new AbstractSyntaxSubItem(this.AbstractSyntaxName);
          abstractSyntaxItem.Write(memStream);

          for (int i = 0; i < this.TransferSyntaxNames.Count; i++) {
            var transferSyntax = new TransferSyntaxSubItem(this.TransferSyntaxNames[i]);
            transferSyntax.Write(memStream);
          }
          base.Write(stream, (int)memStream.Length);
          memStream.WriteTo(stream);
        }
      }
      public override string ToString() {
        return string.Format("PresentationContextRQItem ID: {0}; AbstractSyntaxName: {1} ({2}); TransferSyntaxNames: {3}.", 
          this.ID, this.AbstractSyntaxName, DicomLib.SOPClassUID.Description(this.AbstractSyntaxName), string.Join("; ", this.TransferSyntaxNames.ToArray()));
      }
    }
    
    /// <summary> The presentation context is that component of the Upper Layer Service that enables two Application-Entities to negotiate the presentation (i.e., encoding/decoding) aspects of service quality. </summary>
    public class PresentationContextACItem : DimsePduItem {
      /// <summary>
      /// Members take 0 to 4 in declaration order, and that number is the result byte written and
      /// read on the wire.
      /// </summary>
      public enum ContextResultStatus : byte {
        Acceptance,
        UserRejection,
        NoReasonByProvider,
        AbstractSyntaxNotSupportedByProvider,
        TransferSyntaxesNotSupportedByProvider
      }
      public readonly byte ID;
      public readonly ContextResultStatus Result;
      public readonly string TransferSyntaxName;
      public PresentationContextACItem(byte id, ContextResultStatus result, string transferSyntaxName) : base(DimsePduItemType.PresentationContextACItem) {
        this.ID = id;
        this.Result = result;
        this.TransferSyntaxName = transferSyntaxName;
      }
      /// <summary>
      /// Reads the ID, a reserved byte, the result byte and another reserved byte; if body bytes
      /// remain, one transfer syntax sub-item is expected. With no remaining bytes
      /// TransferSyntaxName stays null.
      /// </summary>
      public PresentationContextACItem(Stream stream) : base(DimsePduItemType.PresentationContextACItem) {
        int len = DimsePdu.ReadLen2(stream);
        this.ID = (byte)stream.ReadByte();
        stream.ReadByte();
        this.Result = (ContextResultStatus)(byte)stream.ReadByte();
        stream.ReadByte();
        len -= 4;
        if (len > 0) {
          var proxyStream = ProxyStream.ToProxyStream(stream);
          var beginPos = (int)proxyStream.BytesReaded;
          var item = DimsePduItem.ReadItem(proxyStream);
          if (!(item is TransferSyntaxSubItem)) { throw new InvalidDataException(this.Type, string.Format("Unexpected sub-item type '{0}'.", item.Type.ToString())); }
          this.TransferSyntaxName = ((TransferSyntaxSubItem)item).Data;
          len -= (int)(proxyStream.BytesReaded - beginPos);
        }
        if (len < 0) { throw new InvalidDataException(this.Type); }
      }
      public override void Write(Stream stream) {
        using (MemoryStream memStream = new MemoryStream()) {
          memStream.WriteByte(this.ID);
          memStream.WriteByte(0);
          memStream.WriteByte((byte)this.Result);
          memStream.WriteByte(0);
          // An accepted context must name a transfer syntax, and any other result must not; either
          // mismatch throws before anything reaches the target stream.
          if (this.Result == ContextResultStatus.Acceptance && this.TransferSyntaxName == null || this.Result != ContextResultStatus.Acceptance && this.TransferSyntaxName != null) { throw new InvalidDataException(this.Type); }
          if (this.TransferSyntaxName != null) { 
            new TransferSyntaxSubItem(this.TransferSyntaxName).Write(memStream);
          }
          base.Write(stream, (int)memStream.Length);
          memStream.WriteTo(stream);
        }
      }
      public override string ToString() {
        var resultNames = new string[] { "Acceptance", "User-rejection", "No-reason", "Abstract-syntax-not-supported", "Transfer-syntaxes-not-supported", };
        // Result values beyond the name table are printed as their number.
        return string.Format("PresentationContextACItem ID: {0}; Result: {1}; TransferSyntaxName: {2}.", 
          this.ID, (byte)this.Result < resultNames.Length ? resultNames[(byte)this.Result] : ((byte)this.Result).ToString(), this.TransferSyntaxName, this.TransferSyntaxName != null ? DicomLib.TransferSyntax.Description(this.TransferSyntaxName) : "");
      }
    }

    /// <summary> Used to identify an Abstract Syntax as a sub item to Presentation Context Item of the Associate request. </summary>
    public class AbstractSyntaxSubItem : SimpleTextPduItem {
      public AbstractSyntaxSubItem(string abstractSyntaxName) : base(DimsePduItemType.AbstractSyntaxSubItem, abstractSyntaxName) { }
      public AbstractSyntaxSubItem(Stream stream) : base(DimsePduItemType.AbstractSyntaxSubItem, stream) { }
    }

    /// <summary> Used to identify a Transfer Syntax as a sub item to Presentation Context Item of the Associate request. </summary>
    public class TransferSyntaxSubItem : SimpleTextPduItem {
      public TransferSyntaxSubItem(string abstractSyntaxName) : base(DimsePduItemType.TransferSyntaxSubItem, abstractSyntaxName) { }
      public TransferSyntaxSubItem(Stream stream) : base(DimsePduItemType.TransferSyntaxSubItem, stream) { }
    }

    /// <summary> Used to identify a user-informagin in the Associate request. </summary>
    public class UserInfoItems : DimsePduItem {
      public readonly DimsePduItem[] Items;
      public UserInfoItems(DimsePduItem[] items) : base(DimsePduItemType.UserInfoItems) { this.Items = items; }
      /// <summary>
      /// Reads nested items of any type until the length is used up; unknown codes are kept raw, so
      /// they survive a later write.
      /// </summary>
      public UserInfoItems(Stream stream) : base(DimsePduItemType.UserInfoItems) {
        int len = DimsePdu.ReadLen2(stream);
        var items = new List<DimsePduItem>();
        var proxyStream = ProxyStream.ToProxyStream(stream);
        while (len > 0) {
          int beginPos = (int)proxyStream.BytesReaded;
          items.Add(DimsePduItem.ReadItem(proxyStream));
          len -= (int)(proxyStream.BytesReaded - beginPos);
        }
        if (len < 0) { throw new InvalidDataException(this.Type); }
        this.Items = items.ToArray();
      }
      /// <summary>
      /// Each child writes its own header into the buffer, and the buffer's length becomes this
      /// item's length.
      /// </summary>
      public override void Write(Stream stream) {
        using (MemoryStream memStream = new MemoryStream()) {
          for (int i = 0; i < this.Items.Length; i++) {
            this.Items[i].Write(memStream);
          }
          base.Write(stream, (int)memStream.Length);
          memStream.WriteTo(stream);
        }
      }
    }

    /// <summary> Unknow sub-item. </summary>
    public class UserUnknownSubItem : DimsePduItem {
      public readonly byte TypeCode;
      public readonly byte[] Data;
      /// <summary>
      /// Keeps the raw type code and body so an unrecognized item is written back byte for byte;
      /// its Type is Unknown, so the PDU parser rejects it at top level.
      /// </summary>
      public UserUnknownSubItem(byte typeCode, Stream stream) : base(DimsePduItemType.Unknown) {
        this.TypeCode = typeCode;
        int len = DimsePdu.ReadLen2(stream);
        this.Data = new byte[len];
        stream.Read(this.Data, 0, len);
      }
      public override void Write(Stream stream) {
        stream.WriteByte(this.TypeCode);
        stream.WriteByte(0);
        DimsePdu.WriteLen2(stream, this.Data.Length);
        stream.Write(this.Data, 0, this.Data.Length);
      }
    }

    /// <summary> Used to identify a user-informagin item in the Associate request. </summary>
    public class UserInfoMaxLenSubItem : DimsePduItem {
      public readonly int MaxLen;
      public UserInfoMaxLenSubItem(int maxLen) : base(DimsePduItemType.UserInfoMaxLenSubItem) { this.MaxLen = maxLen; }
      public UserInfoMaxLenSubItem(Stream stream) : base(DimsePduItemType.UserInfoMaxLenSubItem) {
        // The body is fixed at 4 bytes holding one four-byte value.
        if (DimsePdu.ReadLen2(stream) != 0x04) { throw new InvalidDataException(Type); }
        this.MaxLen = DimsePdu.ReadLen4(stream);
      }
      public override void Write(Stream stream) {
        base.Write(stream, 0x04);
        DimsePdu.WriteLen4(stream, this.MaxLen); 
      }
      public override string ToString() { return string.Format("UserInfoMaxLenSubItem Max. PDATA len: {0}", this.MaxLen); }
    }

    /// <summary> Used to identify a user-informagin item in the Associate request. </summary>
    public class UserInfoAsyncOpWindowSubItem : DimsePduItem {
      public readonly int MaxNumberOpInvoked;
      public readonly int MaxNumberOpPerfomed;
      public UserInfoAsyncOpWindowSubItem(int maxNumberOpInvoked, int maxNumberOpPerfomed) : base(DimsePduItemType.UserInfoAsyncOpWindow) {
        this.MaxNumberOpInvoked = maxNumberOpInvoked;
        this.MaxNumberOpPerfomed = maxNumberOpPerfomed;
      }
      public UserInfoAsyncOpWindowSubItem(Stream stream) : base(DimsePduItemType.UserInfoAsyncOpWindow) {
        // The body is fixed at 4 bytes: two two-byte counts, invoked first and performed second.
        if (DimsePdu.ReadLen2(stream) != 0x04) { throw new InvalidDataException(Type); }
        this.MaxNumberOpInvoked = DimsePdu.ReadLen2(stream);
        this.MaxNumberOpPerfomed = DimsePdu.ReadLen2(stream);
      }
      public override void Write(Stream stream) {
        base.Write(stream, 0x04);
        DimsePdu.WriteLen2(stream, this.MaxNumberOpInvoked);
        DimsePdu.WriteLen2(stream, this.MaxNumberOpPerfomed);
      }
      public override string ToString() { return string.Format("UserInfoAsyncOpWindowSubItem MaxNumberOpInvoked: {0}, MaxNumberOpPerfomed: {1}", this.MaxNumberOpInvoked, this.MaxNumberOpPerfomed); }
    }

    /// <summary> Used to identify a user-informagin item in the Associate request. </summary>
    public class UserInfoRoleSelection : DimsePduItem {
      public readonly string SOPClassUID;
      public readonly bool SCURole;
      public readonly bool SCPRole;
      public UserInfoRoleSelection(string sopClassUID, bool scuRole, bool scpRole) : base(DimsePduItemType.UserInfoRoleSelection) {
        this.SOPClassUID = sopClassUID;
        this.SCURole = scuRole;
        this.SCPRole = scpRole;
      }
      public UserInfoRoleSelection(Stream stream) : base(DimsePduItemType.UserInfoRoleSelection) {
        int len = DimsePdu.ReadLen2(stream);
        // The body is a two-byte UID length, the UID and two role bytes, so the outer length must
        // equal the UID length plus 4. The left operand is read before the assignment replaces len
        // with the UID length, e.g. outer 29 and UID length 25 pass.
        if (len != 0x04 + (len = DimsePdu.ReadLen2(stream))) { throw new InvalidDataException(Type); }
        { byte[] temp = new byte[len];
          stream.Read(temp, 0, len);
          this.SOPClassUID = ASCIIEncoding.ASCII.GetString(temp);
          // Only a byte of exactly 1 counts as true; every other value reads as false.
          this.SCURole = stream.ReadByte() != 0x01 ? false : true;
          this.SCPRole = stream.ReadByte() != 0x01 ? false : true;
        }
      }
      public override void Write(Stream stream) { 
        // SOPClassUID.Length serves as both lengths because ASCII encoding writes one byte per
        // character.
        base.Write(stream, 0x04 + this.SOPClassUID.Length);
        DimsePdu.WriteLen2(stream, this.SOPClassUID.Length);
        { byte[] temp = ASCIIEncoding.ASCII.GetBytes(this.SOPClassUID);
          stream.Write(temp, 0, temp.Length);
        }
        stream.WriteByte(this.SCURole ? (byte)0x01 : (byte)0x00);
        stream.WriteByte(this.SCPRole ? (byte)0x01 : (byte)0x00);
      }
      public override string ToString() { return string.Format("UserInfoRoleSelection SOPClassUID: '{0}', SCURole: {1}, SCPRole: {2}", this.SOPClassUID, this.SCURole ? "yes" : "no", this.SCPRole ? "yes" : "no"); }
    }

    /// <summary> Used to identify a user-informagin item in the Associate request. </summary>
    public class UserInfoImplNameSubItem : SimpleTextPduItem {
      public UserInfoImplNameSubItem(string name) : base(DimsePduItemType.UserInfoImplNameSubItem, name) { }
      public UserInfoImplNameSubItem(Stream stream) : base(DimsePduItemType.UserInfoImplNameSubItem, stream) { }
      public override string ToString() { return string.Format("UserInfoImplNameSubItem Name: '{0}'", this.Data); }
    }

    /// <summary> Used to identify a user-informagin item in the Associate request. </summary>
    public class UserInfoImplUIDSubItem : SimpleTextPduItem {
      public UserInfoImplUIDSubItem(string uid) : base(DimsePduItemType.UserInfoImplUIDSubItem, uid) { }
      public UserInfoImplUIDSubItem(Stream stream) : base(DimsePduItemType.UserInfoImplUIDSubItem, stream) { }
      public override string ToString() { return string.Format("UserInfoImplUIDSubItem UID: '{0}'", this.Data); }
    }
    #endregion
  }
}
