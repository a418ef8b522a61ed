/*
 * Slides a row of cameras, one per scene, sideways so that the chosen scene's camera fills the
 * screen. Scenes are 1-based, so ccc[scene-1] is the visible camera. setScene is also hooked to
 * the environment's action event and only records a target. Update then steps scene toward that
 * target one camera at a time, at 5 viewport widths per second.
 */
using UnityEngine;
using Privedex.Constant;
public class SceneChoose : MonoBehaviour {
	public Camera[] ccc;
	
	public int scene;
	int target;
	
	float time;
	Privedex.Constant.MyEnvironment environment=MyEnvironment.GetInstance();
	
	void Start() {
		scene=environment.Scene;
		target=scene;
		setScene(scene);
		ccc[scene-1].rect=get(0f);	
		move();
		
		environment.onHandleAction+=setScene;
	}
	
	void move(){
		for(int i=scene;i<ccc.Length;i++){
			ccc[i].rect=add(ccc[i-1].rect,1);
		}
		
		for(int i=scene-2;i>=0;i--){
			ccc[i].rect=add(ccc[i+1].rect,-1);
		}
	}
	
	void move(float t){
		for(int i=0;i<ccc.Length;i++){
			ccc[i].rect=add(ccc[i].rect,t*Time.deltaTime);
		}
	}
	
	void OnDestroy(){
		environment.onHandleAction-=setScene;
	}
	
	public void setScene(int s){
		
		if(target==s){
			return;
		}
		target=s;
	}
	
	Rect get(float x){
		return new Rect(x,0,1,1);
	}
	
	Rect add(Rect a, float x){
		return new Rect(a.x+x,0,1,1);
	}
	
	void Update () {
		if(target==scene){
			if(ccc[scene-1].rect.x!=0){
				if(ccc[scene-1].rect.x>0) {
					move(-5);
					if(ccc[scene-1].rect.x<=0) {
						ccc[scene-1].rect=get(0f);
						move();
					}
				} else {
					move(5);
					if(ccc[scene-1].rect.x>=0) {
						ccc[scene-1].rect=get(0f);
						move();
					}
				}
			}
		} else if(target<scene) {
			move(5);
			if(ccc[scene-1].rect.x>=1) {
				scene--;
				if(scene!=target){
					ccc[scene-2].rect=get(ccc[scene-1].rect.x-1);
				}
				else{
					ccc[scene-1].rect=get(0f);
					move();
				}
			}
		} else {
			// Example: going from scene 2 toward 4, all rects slide left until ccc[1] reaches -1,
			// scene becomes 3, and ccc[3] is placed one width right of ccc[2].
			move(-5);
			if(ccc[scene-1].rect.x<=-1) {
				scene++;
				if(scene!=target){
					ccc[scene].rect=get(ccc[scene-1].rect.x+1);
				}
				else{
					ccc[scene-1].rect=get(0f);
					move();
				}
			}
		}		
	}
}
