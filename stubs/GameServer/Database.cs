// Stand-in for the game backend: BigDB, objects kept in memory by table and key.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.identifier105;

namespace GameServer {
	public partial class Backend {
		public const string PlayerObjects = "PlayerObjects";
		private readonly Dictionary<string, Dictionary<string, M.identifier248>> tables = new Dictionary<string, Dictionary<string, M.identifier248>>();
		private int nextKey;

		private void Database() {
			On<M.identifier220, M.identifier246>(82, (u, a) => {
				Require(u);
				List<M.identifier248> created = new List<M.identifier248>();
				foreach (M.identifier223 o in a.identifier221 ?? new List<M.identifier223>()) {
					string key = o.identifier225 ?? ("key" + nextKey++);
					M.identifier248 existing = Find(o.identifier224, key);
					if (existing != null && !a.identifier222) throw new PlayerIOError(ErrorCode.InvalidArgument, "The object " + o.identifier224 + "/" + key + " exists");
					created.Add(existing ?? Put(o.identifier224, key, o.identifier226 ?? new List<M.identifier227>()));
				}
				return new M.identifier246 { identifier247 = created };
			});
			On<M.identifier255, M.identifier260>(85, (u, a) => {
				Require(u);
				List<M.identifier248> found = new List<M.identifier248>();
				foreach (M.identifier257 ids in a.identifier256 ?? new List<M.identifier257>()) {
					foreach (string key in ids.identifier259 ?? new List<string>()) {
						M.identifier248 o = Find(ids.identifier258, key);
						if (o != null) found.Add(o);
					}
				}
				return new M.identifier260 { identifier261 = found };
			});
			On<M.identifier263, M.identifier273>(88, (u, a) => {
				Require(u);
				List<string> versions = new List<string>();
				foreach (M.identifier267 change in a.identifier265 ?? new List<M.identifier267>()) {
					M.identifier248 o = Find(change.identifier268, change.Key);
					if (o == null && !a.identifier266) throw new PlayerIOError(ErrorCode.NotFound, "No object " + change.identifier268 + "/" + change.Key);
					if (o != null && change.OnlyIfVersion != null && change.OnlyIfVersion != o.identifier250) throw new PlayerIOError(ErrorCode.StaleVersion, "The object " + change.identifier268 + "/" + change.Key + " changed since version " + change.OnlyIfVersion);
					if (o == null) o = Put(change.identifier268, change.Key, new List<M.identifier227>());
					if (change.FullOverwrite) o.identifier251 = new List<M.identifier227>();
					foreach (M.identifier227 p in change.Changes ?? new List<M.identifier227>()) Set(o, p.identifier228, p.identifier229);
					o.identifier250 = (int.Parse(o.identifier250) + 1).ToString();
					versions.Add(o.identifier250);
				}
				return new M.identifier273 { identifier274 = versions };
			});
			On<M.identifier277, M.identifier279>(91, (u, a) => {
				Require(u);
				foreach (M.identifier257 ids in a.identifier278 ?? new List<M.identifier257>()) {
					foreach (string key in ids.identifier259 ?? new List<string>()) Table(ids.identifier258).Remove(key);
				}
				return new M.identifier279();
			});
			On<M.identifier281, M.identifier286>(94, (u, a) => {
				Require(u);
				return new M.identifier286 { identifier287 = Range(a.identifier282, a.identifier283, a.identifier284, a.identifier284, a.identifier285) };
			});
			On<M.identifier289, M.identifier295>(97, (u, a) => {
				Require(u);
				return new M.identifier295 { identifier296 = Range(a.identifier290, a.identifier291, a.identifier292, a.identifier293, a.identifier294) };
			});
			On<M.identifier298, M.identifier303>(100, (u, a) => {
				Require(u);
				foreach (M.identifier248 o in Range(a.identifier299, a.identifier300, a.identifier301, a.identifier302, 0)) Table(a.identifier299).Remove(o.identifier249);
				return new M.identifier303();
			});
			On<M.identifier305, M.identifier306>(103, (u, a) => new M.identifier306 { identifier307 = PlayerObject(Require(u)) });
		}

		private Dictionary<string, M.identifier248> Table(string table) {
			Dictionary<string, M.identifier248> objects;
			if (!tables.TryGetValue(table ?? "", out objects)) tables[table ?? ""] = objects = new Dictionary<string, M.identifier248>();
			return objects;
		}

		private M.identifier248 Find(string table, string key) {
			M.identifier248 o;
			Table(table).TryGetValue(key ?? "", out o);
			return o;
		}

		private M.identifier248 Put(string table, string key, List<M.identifier227> properties) {
			return Table(table)[key] = new M.identifier248 { identifier249 = key, identifier250 = "1", identifier251 = properties };
		}

		/// <summary>The player's own object, made empty on first use.</summary>
		public M.identifier248 PlayerObject(string userId) {
			return Find(PlayerObjects, userId) ?? Put(PlayerObjects, userId, new List<M.identifier227>());
		}

		private static void Set(M.identifier248 o, string name, M.identifier230 value) {
			o.identifier251.RemoveAll(p => p.identifier228 == name);
			o.identifier251.Add(new M.identifier227 { identifier228 = name, identifier229 = value });
		}

		/// <summary>The objects whose property named by the index lies between start and stop (the first values).</summary>
		private List<M.identifier248> Range(string table, string index, List<M.identifier230> start, List<M.identifier230> stop, int limit) {
			List<KeyValuePair<IComparable, M.identifier248>> matches = new List<KeyValuePair<IComparable, M.identifier248>>();
			foreach (M.identifier248 o in Table(table).Values) {
				M.identifier227 p = o.identifier251.Find(x => x.identifier228 == index);
				if (p == null) continue;
				IComparable value = (IComparable)Plain(p.identifier229);
				if (start != null && start.Count > 0 && value.CompareTo(Plain(start[0])) < 0) continue;
				if (stop != null && stop.Count > 0 && value.CompareTo(Plain(stop[0])) > 0) continue;
				matches.Add(new KeyValuePair<IComparable, M.identifier248>(value, o));
			}
			matches.Sort((x, y) => x.Key.CompareTo(y.Key));
			List<M.identifier248> found = matches.ConvertAll(m => m.Value);
			return limit > 0 && found.Count > limit ? found.GetRange(0, limit) : found;
		}

		/// <summary>A stored value as a plain value: scalars as themselves, objects as a name/value dictionary.</summary>
		public static object Plain(M.identifier230 v) {
			switch (v.identifier231) {
				case M.identifier253.String: return v.identifier232;
				case M.identifier253.Int: return v.identifier233;
				case M.identifier253.UInt: return v.identifier234;
				case M.identifier253.Long: return v.identifier235;
				case M.identifier253.Bool: return v.identifier236;
				case M.identifier253.Float: return v.identifier237;
				case M.identifier253.Double: return v.identifier238;
				case M.identifier253.Object:
					Dictionary<string, object> fields = new Dictionary<string, object>();
					foreach (M.identifier227 p in v.identifier242 ?? new List<M.identifier227>()) fields[p.identifier228] = Plain(p.identifier229);
					return fields;
				default: return v.identifier240;
			}
		}

		/// <summary>A plain value (string, number, bool, or a name/value dictionary) as a stored value.</summary>
		public static M.identifier230 Stored(object value) {
			if (value is string) return new M.identifier230 { identifier231 = M.identifier253.String, identifier232 = (string)value };
			if (value is int) return new M.identifier230 { identifier231 = M.identifier253.Int, identifier233 = (int)value };
			if (value is uint) return new M.identifier230 { identifier231 = M.identifier253.UInt, identifier234 = (uint)value };
			if (value is long) return new M.identifier230 { identifier231 = M.identifier253.Long, identifier235 = (long)value };
			if (value is bool) return new M.identifier230 { identifier231 = M.identifier253.Bool, identifier236 = (bool)value };
			if (value is float) return new M.identifier230 { identifier231 = M.identifier253.Float, identifier237 = (float)value };
			if (value is double) return new M.identifier230 { identifier231 = M.identifier253.Double, identifier238 = (double)value };
			List<M.identifier227> properties = new List<M.identifier227>();
			foreach (KeyValuePair<string, object> field in (Dictionary<string, object>)value) properties.Add(new M.identifier227 { identifier228 = field.Key, identifier229 = Stored(field.Value) });
			return new M.identifier230 { identifier231 = M.identifier253.Object, identifier242 = properties };
		}
	}
}
