/*
 * Plays the flip of a used Instant card, whose id is read from PermanentContinue.instanttostatus,
 * then loads scene 2. The sprite's x scale shrinks to zero while it shows the card face in the
 * selected language, sets flipped, then grows again. For most ids the regrown side is the card
 * back, which rises until y passes 11. For I21 and I26 the regrown side is a second face with an S
 * prefix, and scene 2 loads once x scale exceeds 2.9. Both endings set ocultarinstantmenu and
 * clear the id.
 */
using UnityEngine;

[System.Serializable]
public class CartaInstantAMazo : MonoBehaviour {
	public bool flipped;
	
	void Update () {
		if(PermanentContinue.instanttostatus!="I21" && PermanentContinue.instanttostatus!="I26"){
			// Strips a trailing v2 so the id matches a sprite name, e.g. I05v2 becomes I05.
			if(PermanentContinue.instanttostatus.Substring(PermanentContinue.instanttostatus.Length-2,2)=="v2"){
				PermanentContinue.instanttostatus=PermanentContinue.instanttostatus.Substring(0,PermanentContinue.instanttostatus.Length-2);
			}
			if(flipped==false){
				this.transform.localScale-=new Vector3(7.5f*Time.deltaTime,0,0);
				(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite=Resources.Load("cartas/"+PermanentVariables.listaidiomas[PermanentVariables.selectidioma.ToString()]+"/"+PermanentContinue.instanttostatus , typeof(Sprite)) as Sprite;
			}else if(this.transform.localScale.x<2.9f){
				// Growth stops at 2.9, so the back keeps that width while it rises.
				this.transform.localScale+=new Vector3(10*Time.deltaTime,0,0);
				(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite=Resources.Load("cartas/Rev"+PermanentContinue.instanttostatus.Substring(0,1), typeof(Sprite)) as Sprite;
			}
			if(this.transform.localScale.x <= 0)
				flipped=true;
			
			// True only once the back sprite is showing, since its name is Rev plus the id's first
			// letter, e.g. RevI.
			if((this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite.name=="Rev"+PermanentContinue.instanttostatus.Substring(0,1)){
				this.transform.Translate(0, 10*Time.deltaTime, 0);
			}
			if(transform.position.y >11){
				PermanentContinue.ocultarinstantmenu=true;
				PermanentContinue.instanttostatus=string.Empty;
				Application.LoadLevel(2);
				
			}
		}else{
			if(flipped==false){
				(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite=Resources.Load("cartas/"+PermanentVariables.listaidiomas[PermanentVariables.selectidioma.ToString()]+"/"+PermanentContinue.instanttostatus , typeof(Sprite)) as Sprite;
				this.transform.localScale-=new Vector3(7.5f*Time.deltaTime,0,0);
			}else{
				(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite=Resources.Load("cartas/"+PermanentVariables.listaidiomas[PermanentVariables.selectidioma.ToString()]+"/S"+PermanentContinue.instanttostatus , typeof(Sprite)) as Sprite;
				this.transform.localScale+=new Vector3(7.5f*Time.deltaTime,0,0);
			}
			if(this.transform.localScale.x <= 0)
				flipped=true;		
			if(this.transform.localScale.x >2.9f){
				PermanentContinue.ocultarinstantmenu=true;
				PermanentContinue.instanttostatus=string.Empty;
				Application.LoadLevel(2);
				
			}
		}
	}
}
