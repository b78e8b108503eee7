// A small working replacement for the Parse SDK and its server, in memory.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Parse;

public class ParseObject
{
	static List<ParseObject> saved = new ();
	Dictionary<string, object> fields = new ();
	string className;
	public ParseObject (string className) => this.className = className;
	public object this [string key] { get => fields [key]; set => fields [key] = value; }
	public bool ContainsKey (string key) => fields.ContainsKey (key);
	public T Get<T> (string key) => (T) fields [key];

	public Task SaveAsync ()
	{
		if (!saved.Contains (this)) {
			saved.Add (this);
		}
		return Task.CompletedTask;
	}

	public static void ClearSaved () => saved.Clear ();
	public static ParseQuery GetQuery (string className) => new ParseQuery (className);

	public class ParseQuery (string className)
	{
		///Faulted where none is saved, as a server answers
		public Task<ParseObject> FirstAsync () => saved.Find (o => o.className == className) is ParseObject first
			? Task.FromResult (first) : Task.FromException<ParseObject> (new System.Exception ("No results"));
	}
}
