/*
 * A generic pair of endpoints; top returns begin, bottom returns end, and ToString prints both.
 */
using UnityEngine;

public class NWLineSegment<T> {
	
	public T begin;
	public T end;

	public NWLineSegment(T a, T b) {
		this.begin = a;
		this.end = b;
	}

	public T bottom { 
		get {
			return this.end;
		}
	}

	public T top { 
		get {
			return this.begin;
		}
	}

	public override string ToString() {
		return string.Format("[NWLineSegment] {0}--{1}", this.begin.ToString(), this.end.ToString());
	}
}
