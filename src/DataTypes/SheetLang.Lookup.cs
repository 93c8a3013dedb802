/*
 * Adds lookups over the sheet's _rows: foreach walks the rows in order, the int indexer takes a
 * row by position, the string indexer and ContainsKey search the ids front to back, and Random
 * picks a row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace DataTypes { 
				public partial class SheetLang : IEnumerable
					{
						public IEnumerator GetEnumerator()
						{
							return new SheetEnumerator(this);
						}
						
						public int Length { get{ return _rows.Length; } }
						
						public Lang this[int index]
						{
							get{ return _rows[index];}
						}

						/// <summary>
						/// Returns the first row whose id matches, or null when none does.
						/// </summary>
						public Lang this[string id]
						{
							get
							{
								for(int i=0;i<_rows.Length;i++)
								{
									if(_rows[i].id==id)
										return _rows[i];
								}
								
								return null;
							}
						}

						public bool ContainsKey(string key)
						{
							for(int i=0;i<_rows.Length;i++)
							{
								if(_rows[i].id==key)
								return true;
							}
								
							return false;
						}
						
						/// <summary>
						/// Gives back the sheet's own array, so writes to it change the sheet.
						/// </summary>
						public Lang[] ToArray()
						{
							return _rows;
						}

						public Lang Random()
						{
							// The int Range excludes its upper bound, so any index from 0 to
							// Length - 1 can come up.
							return _rows[UnityEngine.Random.Range(0,_rows.Length)];
						}

        //
		// for each
		///
		private class SheetEnumerator : IEnumerator
		{
			SheetLang t;
			/// <summary>
			/// Starts before the first row, so the first MoveNext lands on row 0.
			/// </summary>
			int idx = -1;
			public SheetEnumerator(SheetLang t)
			{
				this.t = t;
			}
			public bool MoveNext()
			{
				if (idx < t._rows.Length - 1)
				{
					idx++;
					return true;
				}
				else
				{
					return false;
				}
			}
			public void Reset()
			{
				idx = -1;
			}
			public object Current
			{
				get { return t._rows[idx]; }
			}
		}
					}
				}
