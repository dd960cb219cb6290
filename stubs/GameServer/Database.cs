// Stand-in for the game backend: BigDB, objects kept in memory by table and key.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;

namespace GameServer {
	public partial class Backend {
		public const string PlayerObjects = "PlayerObjects";
		/// <summary>
		/// All objects live only in this process's memory and are gone when it ends, unlike BigDB,
		/// which keeps them in the service's storage.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, M.BigDBObject>> tables = new Dictionary<string, Dictionary<string, M.BigDBObject>>();
		private int nextKey;

		private void Database() {
			On<M.CreateObjectsArgs, M.CreateObjectsOutput>(82, (u, a) => {
				Require(u);
				List<M.BigDBObject> created = new List<M.BigDBObject>();
				foreach (M.NewBigDBObject o in a.Objects ?? new List<M.NewBigDBObject>()) {
					string key = o.Key ?? ("key" + nextKey++);
					M.BigDBObject existing = Find(o.Table, key);
					if (existing != null && !a.LoadExisting) throw new PlayerIOError(ErrorCode.InvalidArgument, "The object " + o.Table + "/" + key + " exists");
					created.Add(existing ?? Put(o.Table, key, o.Properties ?? new List<M.ObjectProperty>()));
				}
				return new M.CreateObjectsOutput { Objects = created };
			});
			On<M.LoadObjectsArgs, M.LoadObjectsOutput>(85, (u, a) => {
				Require(u);
				List<M.BigDBObject> found = new List<M.BigDBObject>();
				foreach (M.BigDBObjectIds ids in a.ObjectIds ?? new List<M.BigDBObjectIds>()) {
					foreach (string key in ids.Keys ?? new List<string>()) {
						M.BigDBObject o = Find(ids.Table, key);
						if (o != null) found.Add(o);
					}
				}
				return new M.LoadObjectsOutput { Objects = found };
			});
			On<M.InsertTableKeyChangesRequest, M.SaveObjectChangesOutput>(88, (u, a) => {
				Require(u);
				List<string> versions = new List<string>();
				foreach (M.InsertTableKeyChanges change in a.Changesets ?? new List<M.InsertTableKeyChanges>()) {
					M.BigDBObject o = Find(change.Table, change.Key);
					if (o == null && !a.CreateIfMissing) throw new PlayerIOError(ErrorCode.NotFound, "No object " + change.Table + "/" + change.Key);
					if (o != null && change.OnlyIfVersion != null && change.OnlyIfVersion != o.Version) throw new PlayerIOError(ErrorCode.StaleVersion, "The object " + change.Table + "/" + change.Key + " changed since version " + change.OnlyIfVersion);
					if (o == null) o = Put(change.Table, change.Key, new List<M.ObjectProperty>());
					if (change.FullOverwrite) o.Properties = new List<M.ObjectProperty>();
					foreach (M.ObjectProperty p in change.Changes ?? new List<M.ObjectProperty>()) Set(o, p.Name, p.Value);
					o.Version = (int.Parse(o.Version) + 1).ToString();
					versions.Add(o.Version);
				}
				return new M.SaveObjectChangesOutput { Versions = versions };
			});
			On<M.DeleteObjectsArgs, M.DeleteObjectsOutput>(91, (u, a) => {
				Require(u);
				foreach (M.BigDBObjectIds ids in a.ObjectIds ?? new List<M.BigDBObjectIds>()) {
					foreach (string key in ids.Keys ?? new List<string>()) Table(ids.Table).Remove(key);
				}
				return new M.DeleteObjectsOutput();
			});
			On<M.LoadMatchingObjectsArgs, M.LoadMatchingObjectsOutput>(94, (u, a) => {
				Require(u);
				return new M.LoadMatchingObjectsOutput { Objects = Range(a.Table, a.Index, a.IndexValue, a.IndexValue, a.Limit) };
			});
			On<M.LoadIndexRangeArgs, M.LoadIndexRangeOutput>(97, (u, a) => {
				Require(u);
				return new M.LoadIndexRangeOutput { Objects = Range(a.Table, a.Index, a.StartIndexValue, a.StopIndexValue, a.Limit) };
			});
			On<M.DeleteFromTableIndexBetweenIndexValue, M.DeleteIndexRangeOutput>(100, (u, a) => {
				Require(u);
				foreach (M.BigDBObject o in Range(a.Table, a.Index, a.StartIndexValue, a.StopIndexValue, 0)) Table(a.Table).Remove(o.Key);
				return new M.DeleteIndexRangeOutput();
			});
			On<M.LoadMyPlayerObjectArgs, M.LoadMyPlayerObjectOutput>(103, (u, a) => new M.LoadMyPlayerObjectOutput { PlayerObject = PlayerObject(Require(u)) });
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
			return Table(table)[key] = new M.BigDBObject { Key = key, Version = "1", Properties = properties };
		}

		/// <summary>The player's own object, made empty on first use.</summary>
		public M.BigDBObject PlayerObject(string userId) {
			return Find(PlayerObjects, userId) ?? Put(PlayerObjects, userId, new List<M.ObjectProperty>());
		}

		private static void Set(M.BigDBObject o, string name, M.ValueObject value) {
			o.Properties.RemoveAll(p => p.Name == name);
			o.Properties.Add(new M.ObjectProperty { Name = name, Value = value });
		}

		/// <summary>The objects whose property named by the index lies between start and stop (the first values).</summary>
		private List<M.BigDBObject> Range(string table, string index, List<M.ValueObject> start, List<M.ValueObject> stop, int limit) {
			// Objects are matched on a property that has the index's name, and every object in the
			// table is scanned, so no index has to be defined; real BigDB only answers range
			// queries on indexes defined for the table.
			List<KeyValuePair<IComparable, M.BigDBObject>> matches = new List<KeyValuePair<IComparable, M.BigDBObject>>();
			foreach (M.BigDBObject o in Table(table).Values) {
				M.ObjectProperty p = o.Properties.Find(x => x.Name == index);
				if (p == null) continue;
				IComparable value = (IComparable)Plain(p.Value);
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
			switch (v.ValueType) {
				case M.ValueObjectType.String: return v.String;
				case M.ValueObjectType.Int: return v.Int;
				case M.ValueObjectType.UInt: return v.UInt;
				case M.ValueObjectType.Long: return v.Long;
				case M.ValueObjectType.Bool: return v.Bool;
				case M.ValueObjectType.Float: return v.Float;
				case M.ValueObjectType.Double: return v.Double;
				case M.ValueObjectType.Object:
					Dictionary<string, object> fields = new Dictionary<string, object>();
					foreach (M.ObjectProperty p in v.ObjectProperties ?? new List<M.ObjectProperty>()) fields[p.Name] = Plain(p.Value);
					return fields;
				default: return v.DateTime;
			}
		}

		/// <summary>A plain value (string, number, bool, or a name/value dictionary) as a stored value.</summary>
		public static M.ValueObject Stored(object value) {
			if (value is string) return new M.ValueObject { ValueType = M.ValueObjectType.String, String = (string)value };
			if (value is int) return new M.ValueObject { ValueType = M.ValueObjectType.Int, Int = (int)value };
			if (value is uint) return new M.ValueObject { ValueType = M.ValueObjectType.UInt, UInt = (uint)value };
			if (value is long) return new M.ValueObject { ValueType = M.ValueObjectType.Long, Long = (long)value };
			if (value is bool) return new M.ValueObject { ValueType = M.ValueObjectType.Bool, Bool = (bool)value };
			if (value is float) return new M.ValueObject { ValueType = M.ValueObjectType.Float, Float = (float)value };
			if (value is double) return new M.ValueObject { ValueType = M.ValueObjectType.Double, Double = (double)value };
			List<M.ObjectProperty> properties = new List<M.ObjectProperty>();
			foreach (KeyValuePair<string, object> field in (Dictionary<string, object>)value) properties.Add(new M.ObjectProperty { Name = field.Key, Value = Stored(field.Value) });
			return new M.ValueObject { ValueType = M.ValueObjectType.Object, ObjectProperties = properties };
		}
	}
}
