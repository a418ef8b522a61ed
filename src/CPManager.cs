/*
 * Collects CameraPoints through Add. sort then orders them by descending x, destroys later points
 * that share an x, and links the survivors through next (toward smaller x) and last.
 */
using UnityEngine;

public class CPManager : MonoBehaviour {

	CameraPoint[] t;

	GameController game;
	ThirdPersonController car;

	int num;
	int n;

	public CameraPoint last;
	public void sort(){
		game=GameObject.Find("GameController").GetComponent<GameController>();
		car=game.playerController;
		for(int i=0;i<num;i++){
			for(int j=i+1;j<num;j++){
				if(t[i].transform.position.x<t[j].transform.position.x){
					CameraPoint temp=t[i];
					t[i]=t[j];
					t[j]=temp;
				}
			}
		}
		int lastIndex=0;
		
		int k;
		// k jumps past the duplicates of t[i], so destroyed entries are never linked, and
		// lastIndex ends at the smallest-x survivor.
		for(int i=0;i<num;i=k){
			for(k=i+1;k<num;k++){
				if(t[i].transform.position.x==t[k].transform.position.x){
					Destroy(t[k].gameObject);
				}
				else{
					break;
				}
			}
			if(k<num){
				t[i].next=t[k];
				t[k].last=t[i];
				lastIndex=k;
			}
		}


		if (car.cp == null) {
			car.cp=t[0];
			game.camera.reset();
		}

		// Joins this batch after the previous one, then empties the buffer; Add throws past 120
		// points.
		if(this.last && t[0]){
			this.last.next=t[0];
			t[0].last=this.last;
		}


		this.last = t [lastIndex];
		

		t = new CameraPoint[120];

		num = 0;

	}

	void Awake(){
		t = new CameraPoint[120];
		num = 0;
	}

	public void Clear(){
		num = 0;
	}

	public void Add(CameraPoint a){
		t [num++] = a;
	}
}
