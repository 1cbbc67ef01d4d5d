/*
 * Keeps a registry of model holders keyed by model name. Save wraps a Transform in a ModelHolder,
 * and because Cmp compares by name, saving an already registered name destroys the old model and
 * replaces its entry.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Pool : Bs
{
	public ModelHolder curent = null;
	public Dictionary<ModelHolder, string> list = new Dictionary<ModelHolder, string>(new Cmp());
	public override void Awake()
	{
		Save(tr.GetChild(0), true);
	}
	public void Save(Transform model)
	{
		Save(model, false);
	}
	public void Save(Transform model, bool hideCompnents)
	{
		var holder = new ModelHolder() { model = model, HideCompnents = hideCompnents, _Pool = this };
		if (list.ContainsKey(holder))
		{
			curent = list.Keys.First(k => list.Comparer.Equals(k, holder));
			curent._Pool.list.Remove(curent);
			SALoader.DestroyRecursive(curent.model.gameObject);
		}
		// curent is set in this statement, so after Save it refers to the holder just saved.
		list[curent = holder] = model.name;
	}
}

public partial class Cmp : System.Collections.Generic.IEqualityComparer<ModelHolder>
{
	// Two holders are the same when their models have the same name.
	public bool Equals(ModelHolder x, ModelHolder y)
	{
		return x.model.name == y.model.name;
	}
	public int GetHashCode(ModelHolder obj)
	{
		// Hashing the name keeps dictionary lookups consistent with Equals.
		return obj.model.name.GetHashCode();
	}
}
