/*
 * Accepts a control whose trimmed, lowercased text is a listed well-known name or resolves through
 * DNS to at least one address. Empty text and any exception, including a failed lookup, give
 * false.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace Privivio.Forms {
  public class ControlValidatorIpHostName: IControlValidator {
    private String[] _wellKnownHostNameList = new String[0];

    public ControlValidatorIpHostName() { }

    public ControlValidatorIpHostName(params String[] wellKnownHostNameList) {
      _wellKnownHostNameList = wellKnownHostNameList;
    }
 
    public bool Validate(Control control) {
      try {
        String host = control.Text.Trim().ToLower();
        if (host.Length == 0) {
          return false;
        }
        // Comparison is exact, so list entries match only when stored lowercase and without
        // surrounding spaces.
        foreach (String wellKnownHostName in _wellKnownHostNameList) {
          if (host == wellKnownHostName) {
            return true;
          }
        }
        IPHostEntry hostEntry = Dns.GetHostEntry(host); 
        return hostEntry.AddressList.Length > 0;
      } catch (Exception) {
        return false;
      }
    }
  }
}
