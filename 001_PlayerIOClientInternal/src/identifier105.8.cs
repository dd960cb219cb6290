using System.Collections.Generic;
using PlayerIOClient.Internal;

namespace PlayerIOClient.Internal {
  public abstract partial class identifier105 {
    // Handlers of the callback forms in identifier105.cs: each passes on what the blocking form returns.
    public class identifier759 {
      public Callback<identifier105.identifier119> onSuccess;
      public void ud(identifier105.identifier119 r) {
        onSuccess(r);
      }
    }
    public class identifier760 {
      public Callback<identifier105.identifier141> onSuccess;
      public void ue(identifier105.identifier141 r) {
        onSuccess(r);
      }
    }
    public class identifier761 {
      public Callback<string> onSuccess;
      public void uf(identifier105.identifier160 r) {
        onSuccess(r.identifier161);
      }
    }
    public class identifier762 {
      public Callback<identifier105.identifier167> onSuccess;
      public void ug(identifier105.identifier167 r) {
        onSuccess(r);
      }
    }
    public class identifier763 {
      public Callback<identifier105.identifier181> onSuccess;
      public void uh(identifier105.identifier181 r) {
        onSuccess(r);
      }
    }
    public class identifier764 {
      public Callback<RoomInfo[]> onSuccess;
      public void ui(identifier105.identifier192 r) {
        onSuccess(identifier29.Convert(r.identifier193));
      }
    }
    public class identifier765 {
      public Callback onSuccess;
      public void uj(identifier105.identifier204 r) {
        onSuccess();
      }
    }
    public class identifier766 {
      public Callback onSuccess;
      public void uk(identifier105.identifier212 r) {
        onSuccess();
      }
    }
    public class identifier767 {
      public Callback onSuccess;
      public void ul(identifier105.identifier218 r) {
        onSuccess();
      }
    }
    public class identifier768 {
      public Callback<System.Collections.Generic.List<identifier105.identifier248>> onSuccess;
      public void um(identifier105.identifier246 r) {
        onSuccess(r.identifier247);
      }
    }
    public class identifier769 {
      public Callback<System.Collections.Generic.List<identifier105.identifier248>> onSuccess;
      public void un(identifier105.identifier260 r) {
        onSuccess(r.identifier261);
      }
    }
    public class identifier770 {
      public Callback<System.Collections.Generic.List<string>> onSuccess;
      public void uo(identifier105.identifier273 r) {
        onSuccess(r.identifier274);
      }
    }
    public class identifier771 {
      public Callback onSuccess;
      public void up(identifier105.identifier279 r) {
        onSuccess();
      }
    }
    public class identifier772 {
      public Callback<System.Collections.Generic.List<identifier105.identifier248>> onSuccess;
      public void uq(identifier105.identifier286 r) {
        onSuccess(r.identifier287);
      }
    }
    public class identifier773 {
      public Callback<System.Collections.Generic.List<identifier105.identifier248>> onSuccess;
      public void ur(identifier105.identifier295 r) {
        onSuccess(r.identifier296);
      }
    }
    public class identifier774 {
      public Callback onSuccess;
      public void us(identifier105.identifier303 r) {
        onSuccess();
      }
    }
    public class identifier775 {
      public Callback<identifier105.identifier248> onSuccess;
      public void ut(identifier105.identifier306 r) {
        onSuccess(r.identifier307);
      }
    }
    public class identifier776 {
      public Callback<System.Collections.Generic.List<identifier105.identifier314>> onSuccess;
      public void uu(identifier105.identifier312 r) {
        onSuccess(r.identifier313);
      }
    }
    public class identifier777 {
      public Callback<identifier105.identifier327> onSuccess;
      public void uv(identifier105.identifier325 r) {
        onSuccess(r.identifier326);
      }
    }
    public class identifier778 {
      public Callback<identifier105.identifier327> onSuccess;
      public void uw(identifier105.identifier339 r) {
        onSuccess(r.identifier340);
      }
    }
    public class identifier779 {
      public Callback<identifier105.identifier327> onSuccess;
      public void ux(identifier105.identifier345 r) {
        onSuccess(r.identifier346);
      }
    }
    public class identifier780 {
      public Callback<identifier105.identifier327> onSuccess;
      public void uy(identifier105.identifier351 r) {
        onSuccess(r.identifier352);
      }
    }
    public class identifier781 {
      public Callback<identifier105.identifier327> onSuccess;
      public void uz(identifier105.identifier360 r) {
        onSuccess(r.identifier361);
      }
    }
    public class identifier782 {
      public Callback<identifier105.identifier327> onSuccess;
      public void va(identifier105.identifier365 r) {
        onSuccess(r.identifier366);
      }
    }
    public class identifier783 {
      public Callback<System.Collections.Generic.Dictionary<string, string>> onSuccess;
      public void vb(identifier105.identifier372 r) {
        onSuccess(identifier29.Convert(r.identifier373));
      }
    }
    public class identifier784 {
      public Callback<identifier105.identifier378> onSuccess;
      public void vc(identifier105.identifier378 r) {
        onSuccess(r);
      }
    }
    public class identifier785 {
      public Callback onSuccess;
      public void vd(identifier105.identifier385 r) {
        onSuccess();
      }
    }
    public class identifier786 {
      public Callback onSuccess;
      public void ve(identifier105.identifier389 r) {
        onSuccess();
      }
    }
    public class identifier787 {
      public Callback<identifier105.identifier393> onSuccess;
      public void vf(identifier105.identifier393 r) {
        onSuccess(r);
      }
    }
  }
  /// <summary>
  /// Converters between the callers' dictionaries and room list and the message lists. A null
  /// input gives an empty result, never null.
  /// </summary>
  public static class identifier29 {
    public static System.Collections.Generic.List<identifier105.identifier116> Convert(System.Collections.Generic.Dictionary<string, string> dictionary) {
      System.Collections.Generic.List<identifier105.identifier116> result = new System.Collections.Generic.List<identifier105.identifier116>();
      if (dictionary != null) {
        foreach (System.Collections.Generic.KeyValuePair<string, string> pair in dictionary) {
          result.Add(new identifier105.identifier116 { identifier117 = pair.Key, identifier118 = pair.Value });
        }
      }
      return result;
    }
    public static System.Collections.Generic.Dictionary<string, string> Convert(System.Collections.Generic.List<identifier105.identifier116> pairs) {
      System.Collections.Generic.Dictionary<string, string> result = new System.Collections.Generic.Dictionary<string, string>();
      if (pairs != null) {
        foreach (identifier105.identifier116 pair in pairs) {
          // A later pair with the same key wins; a pair without a key cannot be a dictionary key.
          if (pair != null && pair.identifier117 != null) result[pair.identifier117] = pair.identifier118;
        }
      }
      return result;
    }
    public static PlayerIOClient.RoomInfo[] Convert(System.Collections.Generic.List<identifier105.identifier194> rooms) {
      System.Collections.Generic.List<PlayerIOClient.RoomInfo> result = new System.Collections.Generic.List<PlayerIOClient.RoomInfo>();
      if (rooms != null) {
        foreach (identifier105.identifier194 room in rooms) {
          if (room == null) continue;
          result.Add(new PlayerIOClient.RoomInfo { Id = room.identifier195, RoomType = room.identifier196, OnlineUsers = room.identifier197, RoomData = Convert(room.identifier198) });
        }
      }
      return result.ToArray();
    }
  }
}
