using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Reads each data table once from Data/(table).csv beside the build: a header of field names, then a
/// row per key, the key first.
/// </summary>
public class DataAdapter : MonoBehaviour
{
	private Dictionary<string, string[][]> tables = new Dictionary<string, string[][]>();

	public int GetIntValue(string table, string key, string field)
	{
		return int.Parse(GetValue(table, key, field), CultureInfo.InvariantCulture);
	}

	public float GetFloatValue(string table, string key, string field)
	{
		return float.Parse(GetValue(table, key, field), CultureInfo.InvariantCulture);
	}

	string GetValue(string table, string key, string field)
	{
		string[][] rows;
		if (!tables.TryGetValue(table, out rows))
		{
			string path = Path.Combine(AppContext.BaseDirectory, "Data", table + ".csv");
			rows = Array.ConvertAll(File.ReadAllLines(path), line => line.Split(','));
			tables[table] = rows;
		}

		int column = Array.IndexOf(rows[0], field);
		foreach (string[] row in rows)
		{
			if (row[0] == key && column > 0)
				return row[column];
		}

		throw new KeyNotFoundException("No " + field + " for " + key + " in " + table);
	}
}
