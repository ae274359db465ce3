/*
 * Builds lists of network statistics entries, each pairing a numeric register with a text label
 * and a text value that starts at "0". The parameterless init returns a fixed built-in table. The
 * file-based init reads semicolon-separated lines of register and label, and falls back to the
 * built-in table when the file is absent. Each call creates a new list of new objects, so callers
 * can fill in values without affecting other lists.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WindowsFormsApplication1
{
  public class NetworkDescription{

    public uint register;
    /// <summary>
    /// Text form of the register's value; both init overloads set it to "0".
    /// </summary>
    public string strvalue;
    public string description;

    public NetworkDescription(uint reg, string strval, string des)
     {
      register = reg; strvalue = strval; description = des;
     }
    /// <summary>
    /// Bare size labels continue the row above them, and the last register digit picks the size:
    /// 910670 is 128B and 910673 is 1536B, for the highest, current and lowest groups alike.
    /// </summary>
    public static List<NetworkDescription> init()
     {
      return new List<NetworkDescription>
      {
      new NetworkDescription(910670,"0","highest free packets (128B)"),  
      new NetworkDescription(910671,"0","256B"),  
      new NetworkDescription(910672,"0","512B" ),  
      new NetworkDescription(910673,"0","1536B"),  
      new NetworkDescription(910680,"0","current free packets (128B)"),  
      new NetworkDescription(910681,"0","256B"),  
      new NetworkDescription(910682,"0","512B"),  
      new NetworkDescription(910683,"0","1536B"),  
      new NetworkDescription(910690,"0","lowest free packets (128B)"),  
      new NetworkDescription(910691,"0","256B" ),  
      new NetworkDescription(910692,"0","512B" ),  
      new NetworkDescription(910693,"0","1536B"),  
      new NetworkDescription(104150, "0", "packets in (driver)"),
      new NetworkDescription(104151, "0", "packets out (driver)"),  
      new NetworkDescription(104152, "0", "bytes in"),  
      new NetworkDescription(104153, "0", "bytes out"),  
      new NetworkDescription(104154, "0", "errors in"),  
      new NetworkDescription(104155, "0", "errors out"),  
      new NetworkDescription(104156, "0", "packets lost"),  
      new NetworkDescription(104157, "0", "one coll"),  
      new NetworkDescription(104158, "0", "packets out (MAC)"),  
      new NetworkDescription(104159, "0", "packets in (MAC)"),  
      new NetworkDescription(104160, "0", "coll errors"),  
      new NetworkDescription(104161, "0", "rx overwrite errs"),  
      new NetworkDescription(104162, "0", "rx frame errs"), 
      new NetworkDescription(104163, "0", "rx crc errs"),  
      new NetworkDescription(104164, "0", "rx fifo errs"), 
      new NetworkDescription(104165, "0", "rx other errs"),  
      new NetworkDescription(104166, "0", "tx carrier errs"),
      new NetworkDescription(104167, "0", "tx fifo errs"),  
      new NetworkDescription(104168, "0", "tx delayed"), 
      new NetworkDescription(104169, "0", "tx sqe errs"),  
      new NetworkDescription(104170, "0", "tx other errs"),  
      new NetworkDescription(104171, "0", "phy status change config"),  
      new NetworkDescription(104172, "0", "phy status"), 
      new NetworkDescription(104173, "0", "phy status 2"),  
      new NetworkDescription(104178, "0", "trigger"),  
      };
    }
    public static List<NetworkDescription> init(string Filename)
    {
      List<NetworkDescription> list = new List<NetworkDescription>();
      // Only a missing file yields the built-in table; an existing empty file yields an empty
      // list.
      if (!File.Exists(Filename))
      {
        list = init();
        return list;
      }
      using (StreamReader Reader = new StreamReader(Filename))
      {
        while (!Reader.EndOfStream)
        {
          // For example, "104150;packets in" gives register 104150 and label "packets in"; any
          // fields after the second are ignored.
          string[] tokens = Reader.ReadLine().Split(';');
          // Lines without a semicolon, including blank lines, are skipped.
          if (tokens.Length >= 2)
          {
            // A first field that is not a non-negative integer within uint range throws out of the
            // method, and the using block still closes the reader.
            uint reg = uint.Parse(tokens[0]);
            // The label is kept verbatim, including spaces, and the value is always reset to "0".
            list.Add(new NetworkDescription(reg, "0", tokens[1]));
          }
        }
      }
      // Entries keep file order, and repeated registers stay as separate entries.
      return list;
    }

  }

}
