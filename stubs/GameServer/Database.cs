// Stand-in for the game backend: BigDB, objects kept in memory by table and key.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;

namespace GameServer {
	public partial class Backend {
		public const string PlayerObjects = "PlayerObjects";
		private readonly Dictionary<string, Dictionary<string, M.BigDBObject>> tables = new Dictionary<string, Dictionary<string, M.BigDBObject>>();
		private int nextKey;

		private void Database() {
			On<M.CreateObjectsArgs, M.CreateObjectsOutput>(82, (u, a) => {
				Require(u);
				List<M.BigDBObject> created = new List<M.BigDBObject>();
				foreach (M.NewBigDBObject o in a.identifier221 ?? new List<M.NewBigDBObject>()) {
					string key = o.identifier225 ?? ("key" + nextKey++);
					M.BigDBObject existing = Find(o.identifier224, key);
					if (existing != null && !a.identifier222) throw new PlayerIOError(ErrorCode.InvalidArgument, "The object " + o.identifier224 + "/" + key + " exists");
					created.Add(existing ?? Put(o.identifier224, key, o.identifier226 ?? new List<M.ObjectProperty>()));
				}
				return new M.CreateObjectsOutput { identifier247 = created };
			});
			On<M.LoadObjectsArgs, M.LoadObjectsOutput>(85, (u, a) => {
				Require(u);
				List<M.BigDBObject> found = new List<M.BigDBObject>();
				foreach (M.BigDBObjectIds ids in a.identifier256 ?? new List<M.BigDBObjectIds>()) {
					foreach (string key in ids.identifier259 ?? new List<string>()) {
						M.BigDBObject o = Find(ids.identifier258, key);
						if (o != null) found.Add(o);
					}
				}
				return new M.LoadObjectsOutput { identifier261 = found };
			});
			On<M.InsertTableKeyChangesRequest, M.SaveObjectChangesOutput>(88, (u, a) => {
				Require(u);
				List<string> versions = new List<string>();
				foreach (M.InsertTableKeyChanges change in a.identifier265 ?? new List<M.InsertTableKeyChanges>()) {
					M.BigDBObject o = Find(change.identifier268, change.Key);
					if (o == null && !a.identifier266) throw new PlayerIOError(ErrorCode.NotFound, "No object " + change.identifier268 + "/" + change.Key);
					if (o != null && change.OnlyIfVersion != null && change.OnlyIfVersion != o.identifier250) throw new PlayerIOError(ErrorCode.StaleVersion, "The object " + change.identifier268 + "/" + change.Key + " changed since version " + change.OnlyIfVersion);
					if (o == null) o = Put(change.identifier268, change.Key, new List<M.ObjectProperty>());
					if (change.FullOverwrite) o.identifier251 = new List<M.ObjectProperty>();
					foreach (M.ObjectProperty p in change.Changes ?? new List<M.ObjectProperty>()) Set(o, p.identifier228, p.identifier229);
					o.identifier250 = (int.Parse(o.identifier250) + 1).ToString();
					versions.Add(o.identifier250);
				}
				return new M.SaveObjectChangesOutput { identifier274 = versions };
			});
			On<M.DeleteObjectsArgs, M.DeleteObjectsOutput>(91, (u, a) => {
				Require(u);
				foreach (M.BigDBObjectIds ids in a.identifier278 ?? new List<M.BigDBObjectIds>()) {
					foreach (string key in ids.identifier259 ?? new List<string>()) Table(ids.identifier258).Remove(key);
				}
				return new M.DeleteObjectsOutput();
			});
			On<M.LoadMatchingObjectsArgs, M.LoadMatchingObjectsOutput>(94, (u, a) => {
				Require(u);
				return new M.LoadMatchingObjectsOutput { identifier287 = Range(a.identifier282, a.identifier283, a.identifier284, a.identifier284, a.identifier285) };
			});
			On<M.LoadIndexRangeArgs, M.LoadIndexRangeOutput>(97, (u, a) => {
				Require(u);
				return new M.LoadIndexRangeOutput { identifier296 = Range(a.identifier290, a.identifier291, a.identifier292, a.identifier293, a.identifier294) };
			});
			On<M.DeleteFromTableIndexBetweenIndexValue, M.DeleteIndexRangeOutput>(100, (u, a) => {
				Require(u);
				foreach (M.BigDBObject o in Range(a.identifier299, a.identifier300, a.identifier301, a.identifier302, 0)) Table(a.identifier299).Remove(o.identifier249);
				return new M.DeleteIndexRangeOutput();
			});
			On<M.LoadMyPlayerObjectArgs, M.LoadMyPlayerObjectOutput>(103, (u, a) => new M.LoadMyPlayerObjectOutput { identifier307 = PlayerObject(Require(u)) });
		}

		private Dictionary<string, M.BigDBObject> Table(string table) {
			Dictionary<string, M.BigDBObject> objects;
			if (!tables.TryGetValue(table ?? "", out objects)) tables[table ?? ""] = objects = new Dictionary<string, M.BigDBObject>();
			return objects;
		}

		private M.BigDBObject Find(string table, string key) {
			M.BigDBObject o;
			Table(table).TryGetValue(key ?? "", out o);
			return o;
		}

		private M.BigDBObject Put(string table, string key, List<M.ObjectProperty> properties) {
			return Table(table)[key] = new M.BigDBObject { identifier249 = key, identifier250 = "1", identifier251 = properties };
		}

		/// <summary>The player's own object, made empty on first use.</summary>
		public M.BigDBObject PlayerObject(string userId) {
			return Find(PlayerObjects, userId) ?? Put(PlayerObjects, userId, new List<M.ObjectProperty>());
		}

		private static void Set(M.BigDBObject o, string name, M.ValueObject value) {
			o.identifier251.RemoveAll(p => p.identifier228 == name);
			o.identifier251.Add(new M.ObjectProperty { identifier228 = name, identifier229 = value });
		}

		/// <summary>The objects whose property named by the index lies between start and stop (the first values).</summary>
		private List<M.BigDBObject> Range(string table, string index, List<M.ValueObject> start, List<M.ValueObject> stop, int limit) {
			List<KeyValuePair<IComparable, M.BigDBObject>> matches = new List<KeyValuePair<IComparable, M.BigDBObject>>();
			foreach (M.BigDBObject o in Table(table).Values) {
				M.ObjectProperty p = o.identifier251.Find(x => x.identifier228 == index);
				if (p == null) continue;
				IComparable value = (IComparable)Plain(p.identifier229);
				if (start != null && start.Count > 0 && value.CompareTo(Plain(start[0])) < 0) continue;
				if (stop != null && stop.Count > 0 && value.CompareTo(Plain(stop[0])) > 0) continue;
				matches.Add(new KeyValuePair<IComparable, M.BigDBObject>(value, o));
			}
			matches.Sort((x, y) => x.Key.CompareTo(y.Key));
			List<M.BigDBObject> found = matches.ConvertAll(m => m.Value);
			return limit > 0 && found.Count > limit ? found.GetRange(0, limit) : found;
		}

		/// <summary>A stored value as a plain value: scalars as themselves, objects as a name/value dictionary.</summary>
		public static object Plain(M.ValueObject v) {
			switch (v.identifier231) {
				case M.ValueObjectType.String: return v.identifier232;
				case M.ValueObjectType.Int: return v.identifier233;
				case M.ValueObjectType.UInt: return v.identifier234;
				case M.ValueObjectType.Long: return v.identifier235;
				case M.ValueObjectType.Bool: return v.identifier236;
				case M.ValueObjectType.Float: return v.identifier237;
				case M.ValueObjectType.Double: return v.identifier238;
				case M.ValueObjectType.Object:
					Dictionary<string, object> fields = new Dictionary<string, object>();
					foreach (M.ObjectProperty p in v.identifier242 ?? new List<M.ObjectProperty>()) fields[p.identifier228] = Plain(p.identifier229);
					return fields;
				default: return v.identifier240;
			}
		}

		/// <summary>A plain value (string, number, bool, or a name/value dictionary) as a stored value.</summary>
		public static M.ValueObject Stored(object value) {
			if (value is string) return new M.ValueObject { identifier231 = M.ValueObjectType.String, identifier232 = (string)value };
			if (value is int) return new M.ValueObject { identifier231 = M.ValueObjectType.Int, identifier233 = (int)value };
			if (value is uint) return new M.ValueObject { identifier231 = M.ValueObjectType.UInt, identifier234 = (uint)value };
			if (value is long) return new M.ValueObject { identifier231 = M.ValueObjectType.Long, identifier235 = (long)value };
			if (value is bool) return new M.ValueObject { identifier231 = M.ValueObjectType.Bool, identifier236 = (bool)value };
			if (value is float) return new M.ValueObject { identifier231 = M.ValueObjectType.Float, identifier237 = (float)value };
			if (value is double) return new M.ValueObject { identifier231 = M.ValueObjectType.Double, identifier238 = (double)value };
			List<M.ObjectProperty> properties = new List<M.ObjectProperty>();
			foreach (KeyValuePair<string, object> field in (Dictionary<string, object>)value) properties.Add(new M.ObjectProperty { identifier228 = field.Key, identifier229 = Stored(field.Value) });
			return new M.ValueObject { identifier231 = M.ValueObjectType.Object, identifier242 = properties };
		}
	}
}
