/*
 * Models the association accept PDU on top of the request PDU's layout and parser. Both
 * constructors pass the AssociateAC type to AssociateRQPdu's protected constructors, so only the
 * kind of presentation context items differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Welsario.Dicom.Lib {
  public class AssociateACPdu : AssociateRQPdu {
    /// <summary>
    /// Copies the protocol version, both AE titles and the application context name from the
    /// request being answered; only the contexts and user info come from the caller.
    /// </summary>
    public AssociateACPdu(AssociateRQPdu assocPdu, PresentationContextACItem[] presentationContexts, DimsePduItem[] userInfo) : base(DimsePduType.AssociateAC, assocPdu, presentationContexts, userInfo) { }
    public AssociateACPdu(Stream stream) : base(DimsePduType.AssociateAC, stream) {
      foreach (var item in this.PresentationContexts) {
        // The shared parser accepts both request and accept context items, so this check is what
        // rejects a request item inside an accept PDU.
        if (!(item is PresentationContextACItem)) { throw new DimsePdu.InvalidDataException(Type); }
      }
    }

    public override string ToString() {
      var presContList = new List<string>();
      foreach (PresentationContextACItem presContext in this.PresentationContexts) {
        presContList.Add(presContext.ToString());
      }

      var userInfo = new List<string>();
      foreach (var item in this.UserInfo ?? new DimsePduItem[0]) { userInfo.Add(item.ToString()); }

      return string.Format(
        "ASSOCIATE-AC PDU Called AE: {0}; Calling AE: {1}; \r\n\t\t{{\r\n\t\t\t\t{2}\r\n\t\t}}\r\n\t\t{{\r\n\t\t\t\t{3}\r\n\t\t}}",
        this.CalledAETitle, this.CallingAETitle, string.Join(",\r\n\t\t\t\t", presContList.ToArray()), string.Join(",\r\n\t\t\t\t", userInfo.ToArray()));
    }
  }
}
