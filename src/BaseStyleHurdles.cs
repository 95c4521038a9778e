using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One hurdle layout of GameStyles. Pieces are kept per lane (0 to 4) in the order they were
/// added, and GameWorld.introduceChars123 reads one lane at a time back in that order.
/// </summary>
public class BaseStyleHurdles {

	private const int numLanes = 5;

	private class Piece{
		public int[] chars;
		public Vector3 off;
		public Vector3 ang;
	}

	private List<Piece>[] lanes;

	private int styleName;

	public BaseStyleHurdles(){
		lanes = new List<Piece>[numLanes];
		for(int l = 0; l < numLanes; l++){
			lanes[l] = new List<Piece>();
		}
	}

	public void setStyleName(int name){
		styleName = name;
	}

	public int getStyleName(){
		return styleName;
	}

	/// <summary>
	/// Adds a piece to the end of its lane: the row (z slot) it sits in, the type code that picks
	/// the pooled object, an object id, and the offset and rotation added on top of its slot.
	/// </summary>
	public void addChars(int lane, int row, int type, int id, Vector3 off, Vector3 ang){
		Piece p = new Piece();
		p.chars = new int[]{lane, row, type, id};
		p.off = off;
		p.ang = ang;
		lanes[lane].Add(p);
	}

	public int getNumChars(int lane){
		return lanes[lane].Count;
	}

	/// <summary>
	/// The i-th piece of the lane as {lane, row, type, id}.
	/// </summary>
	public int[] getChars(int lane, int i){
		return lanes[lane][i].chars;
	}

	public Vector3 getOff(int lane, int i){
		return lanes[lane][i].off;
	}

	public Vector3 getAng(int lane, int i){
		return lanes[lane][i].ang;
	}
}
