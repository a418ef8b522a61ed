/*
 * Hook points for analytics events about currency, shop, tutorials, levels, boosters and
 * purchases, reached through Singleton<FlurryLogger>.Instance. Every method body is empty, so a
 * call changes no state and produces no output.
 */
using Dev;
using Jalrinor.Cs;
using UnityEngine;
using Privedex.Constant;

public class FlurryLogger :Singleton<FlurryLogger>{

    public void Bucks_Out(string type, int bucks){
        
    }

    public void Bucks_Consume(int day, int nLevel, string type, int bucks){
        
    }

    public void First_Bucks_Consume(int day, int nLevel, string type, int bucks){

    }

    public void Bucks_Purchased(int day, int nLevel, string type, float dollars){

    }

    public void First_Bucks_Purchased(int day, int nLevel, string type, float dollars){

    }

    public void Coins_Out(string type, int coins){

    }

    public void Coins_Consume(int day, int nLevel, string type, int coins){

    }

    public void First_Coins_Consume(int day, int nLevel, string type, int coins){
        

    }

    public void Coins_Purchased(int day, int nLevel, string type, int dollars){
        
    }

    public void First_Coins_Purchased(int day, int nLevel, string type, int dollars){
        

    }

    public void Shop_Open(string type){
        
    }

    public void Energy_Purchased(string type){
        

    }

    public void EnergyLimit_Purchased(int type, float dollars){
        

    }

    public void Achievement_Complete(int day,string id){
        

    }
    public void Tutorial_start(int type) {
        
    }

    public void Tutorial_Complete(int type)
    {
        

    }
    public void DailyBonus_Open(int day) {


    }

    public void LimitedOffer_Open(int hourleft)
    {
        

    }

    public void LimitedOffer_Purchase(int coins, int hourleft)
    {
        

    }

    /// <summary>
    /// Where GameController passes a day, it uses environment.game_days; where it passes a level,
    /// it uses environment.nLevel, or -1 for endless mode.
    /// </summary>
    public void Level_Play_Failed(int day, int nLevel)
    {
        

    }

    /// <summary>
    /// GameController passes the winning run's elapsed seconds, rounded down.
    /// </summary>
    public void Level_Time(int day,int nLevel, int time) {
    }

    public void Level_Unlock(int day,int unlock) {
    }

    /// <summary>
    /// GameController calls this once only, guarded by a "first_open_endless" marker file.
    /// </summary>
    public void Endless_Play_First(int day) {
       
    }

    public void Endless_Play_Meter(int day,int meter) {
      
    }

    /// <summary>
    /// booster_times is the running use count for that item type, kept in an "item_use_times" file.
    /// </summary>
    public void Booster_Use(int day, int booster_id, int booster_times) {
        
    }

    public void Char_Purchase(int day,string name) {
      
    }

    public void Cloth_Purchase(int day,string name) {
     
    }

	/// <summary>
	/// GameController calls this once per level, guarded by a "first_open_" marker file.
	/// </summary>
	public void Level_Play_First(int level) {
	
	}
	
	/// <summary>
	/// Called when a level is won while its complete flag is still 0.
	/// </summary>
	public void Level_Complete_First(int level) {
	
	}
	
	/// <summary>
	/// GameController calls this on every level load and every restart, with -1 in endless mode.
	/// </summary>
	public void Level_Play_Replay(int level) {
		
	}
	
	public void Level_Failed(int level) {
		
	}
	
	/// <summary>
	/// GameController calls this on the first revive ever, guarded by a "first_resurrection" marker
	/// file.
	/// </summary>
	public void Level_Revive(int level) {
		
	}
	
	public void Dollar_Recharge(float dollars, string type) {
	}

}
