/*
 * Shows the best ring count as three digits (hundreds, tens and units) by turning on or off the
 * renderers of thirty digit objects. Start hides them all. Each FixedUpdate first raises the
 * stored "records" value to "rings" if that is higher. It then picks the hundreds digit and hands
 * the remainder to dezenas, which picks the tens digit and hands the rest to unidades. A record
 * outside 0 to 999 leaves the display unchanged.
 */
using UnityEngine;

[System.Serializable]
public class score_record : MonoBehaviour
{
	/// <summary>
	/// Hundreds digits 0 to 9, in order; FixedUpdate shows the one matching the record's hundreds.
	/// </summary>
	public GameObject c0;
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public GameObject c5;
	public GameObject c6;
	public GameObject c7;
	public GameObject c8;
	public GameObject c9;
	/// <summary>
	/// Tens digits 0 to 9, in order, shown by dezenas.
	/// </summary>
	public GameObject d0;
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	public GameObject d5;
	public GameObject d6;
	public GameObject d7;
	public GameObject d8;
	public GameObject d9;
	/// <summary>
	/// Units digits 0 to 9, in order, shown by unidades.
	/// </summary>
	public GameObject u0;
	public GameObject u1;
	public GameObject u2;
	public GameObject u3;
	public GameObject u4;
	public GameObject u5;
	public GameObject u6;
	public GameObject u7;
	public GameObject u8;
	public GameObject u9;
	public int  record = 0;
	/// <summary>
	/// Holds the record read this step. The branches from 300 up subtract the hundreds from it
	/// directly instead of using provisorio, and it is read again from PlayerPrefs on the next
	/// step.
	/// </summary>
	public int resultado = 0;
	/// <summary>
	/// Units value handed from dezenas to unidades.
	/// </summary>
	public int unidade;
	/// <summary>
	/// Remainder below 100 that the 100 and 200 branches pass to dezenas.
	/// </summary>
	public int provisorio;

	/// <summary>
	/// Hides every digit so that none is visible before the first FixedUpdate picks one.
	/// </summary>
	public virtual void Start(){
		c0.transform.renderer.enabled = false;
		c1.transform.renderer.enabled = false;
		c2.transform.renderer.enabled = false;
		c3.transform.renderer.enabled = false;
		c4.transform.renderer.enabled = false;
		c5.transform.renderer.enabled = false;
		c6.transform.renderer.enabled = false;
		c7.transform.renderer.enabled = false;
		c8.transform.renderer.enabled = false;
		c9.transform.renderer.enabled = false;
		d0.transform.renderer.enabled = false;
		d1.transform.renderer.enabled = false;
		d2.transform.renderer.enabled = false;
		d3.transform.renderer.enabled = false;
		d4.transform.renderer.enabled = false;
		d5.transform.renderer.enabled = false;
		d6.transform.renderer.enabled = false;
		d7.transform.renderer.enabled = false;
		d8.transform.renderer.enabled = false;
		d9.transform.renderer.enabled = false;
		u0.transform.renderer.enabled = false;
		u1.transform.renderer.enabled = false;
		u2.transform.renderer.enabled = false;
		u3.transform.renderer.enabled = false;
		u4.transform.renderer.enabled = false;
		u5.transform.renderer.enabled = false;
		u6.transform.renderer.enabled = false;
		u7.transform.renderer.enabled = false;
		u8.transform.renderer.enabled = false;
		u9.transform.renderer.enabled = false;

	}
	
	/// <summary>
	/// Runs each physics step, so the display follows the stored record without any other caller.
	/// </summary>
	public virtual void FixedUpdate (){
		// Keeps "records" as the highest "rings" value seen; PlayerPrefs holds both keys across
		// scenes and sessions.
		if(PlayerPrefs.GetInt("rings")>PlayerPrefs.GetInt("records"))
			PlayerPrefs.SetInt("records",PlayerPrefs.GetInt("rings"));
		resultado = PlayerPrefs.GetInt("records");
		// Each branch enables its own hundreds digit and hides only the next lower one, with 9 in
		// the 0 case, so the scheme expects the hundreds digit to rise one step at a time.
		if(resultado >=0  && resultado <=99){
			c9.transform.renderer.enabled = false;
			c0.transform.renderer.enabled = true;
			dezenas(resultado);
		}
		// Example: a record of 257 lands in the 200 branch, which shows c2 and passes 57 on;
		// dezenas then shows d5, and unidades shows u7.
		if(resultado >=100  && resultado <=199){
			c0.transform.renderer.enabled = false;
			c1.transform.renderer.enabled = true;
			provisorio = resultado-100;
			dezenas(provisorio);
		}
		else if(resultado >=200  && resultado <=299){
			c1.transform.renderer.enabled = false;
			c2.transform.renderer.enabled = true;
			provisorio = resultado-200;
			dezenas(provisorio);

		}
		else if(resultado >=300  && resultado <=399){
			
			c2.transform.renderer.enabled = false;
			c3.transform.renderer.enabled = true;
			resultado -=300;
			dezenas(resultado);
		}
		else if(resultado >=400  && resultado <=499){
			
			c3.transform.renderer.enabled = false;
			c4.transform.renderer.enabled = true;
			resultado -=400;
			dezenas(resultado);
		}
		else if(resultado >=500  && resultado <=599){
			
			c4.transform.renderer.enabled = false;
			c5.transform.renderer.enabled = true;
			resultado -=500;
			dezenas(resultado);
		}
		else if(resultado >=600  && resultado <=699){
			
			c5.transform.renderer.enabled = false;
			c6.transform.renderer.enabled = true;
			resultado -=600;
			dezenas(resultado);
		}
		else if(resultado >=700  && resultado <=799){
			
			c6.transform.renderer.enabled = false;
			c7.transform.renderer.enabled = true;
			resultado -=700;
			dezenas(resultado);
		}
		else if(resultado >=800 && resultado <=899){
			
			c7.transform.renderer.enabled = false;
			c8.transform.renderer.enabled = true;
			resultado -=800;
			dezenas(resultado);
		}
		else if(resultado >=900 && resultado <=999){
			
			c8.transform.renderer.enabled = false;
			c9.transform.renderer.enabled = true;
			resultado -=900;
			dezenas(resultado);
		}


	}
	
	/// <summary>
	/// Works like the hundreds step one place lower: it takes 0 to 99, shows the tens digit and
	/// passes the units to unidades, and any other input shows nothing.
	/// </summary>
	public virtual void dezenas(int dezena){
		if(dezena >=0 && dezena <=9){
			d9.transform.renderer.enabled = false;
			d0.transform.renderer.enabled = true;
			// For 0 to 9 the tens digit is 0, so the input is already the units value.
			unidade = dezena;
			unidades(unidade);
		}
		else if(dezena >=10 && dezena <=19){
			d0.transform.renderer.enabled = false;
			d1.transform.renderer.enabled = true;
			unidade = dezena-10;
			unidades(unidade);
		}
		else if(dezena >=20 && dezena <=29){
			d1.transform.renderer.enabled = false;
			d2.transform.renderer.enabled = true;
			unidade = dezena-20;
			unidades(unidade);
		}
		else if(dezena >=30 && dezena <=39){
			d2.transform.renderer.enabled = false;
			d3.transform.renderer.enabled = true;
			unidade = dezena - 30;
			unidades(unidade);
		}
		else if(dezena >=40 && dezena <=49){
			d3.transform.renderer.enabled = false;
			d4.transform.renderer.enabled = true;
			unidade = dezena-40;
			unidades(unidade);
		}
		else if(dezena >=50 && dezena <=59){
			d4.transform.renderer.enabled = false;
			d5.transform.renderer.enabled = true;
			unidade = dezena - 50;
			unidades(unidade);
		}
		else if(dezena >=60 && dezena <=69){
			d5.transform.renderer.enabled = false;
			d6.transform.renderer.enabled = true;
			unidade = dezena - 60;
			unidades(unidade);
		}
		else if(dezena >=70 && dezena <=79){
			d6.transform.renderer.enabled = false;
			d7.transform.renderer.enabled = true;
			unidade = dezena - 70;
			unidades(unidade);
		}
		else if(dezena >=80 && dezena <=89){
			d7.transform.renderer.enabled = false;
			d8.transform.renderer.enabled = true;
			unidade = dezena-80;
			unidades(unidade);
		}
		else if(dezena >=90 && dezena <=99){
			d8.transform.renderer.enabled = false;
			d9.transform.renderer.enabled = true;
			unidade = dezena-90;
			unidades(unidade);
		}

	}
	
	/// <summary>
	/// Shows units digit 0 to 9 and hides the one below it, with 0 hiding 9; any other value
	/// changes nothing.
	/// </summary>
	public virtual void unidades(int unidad){
		
		if(unidad == 0){
			u9.transform.renderer.enabled = false;
			u0.transform.renderer.enabled = true;

		}
		else if(unidad == 1){
			u0.transform.renderer.enabled = false;
			u1.transform.renderer.enabled = true;
			
		}
		else if(unidad == 2){
			u1.transform.renderer.enabled = false;
			u2.transform.renderer.enabled = true;
		}
		else if(unidad == 3){
			u2.transform.renderer.enabled = false;
			u3.transform.renderer.enabled = true;
		}
		else if(unidad == 4){
			u3.transform.renderer.enabled = false;
			u4.transform.renderer.enabled = true;
		}
		else if(unidad == 5){
			u4.transform.renderer.enabled = false;
			u5.transform.renderer.enabled = true;
		}
		else if(unidad == 6){
			u5.transform.renderer.enabled = false;
			u6.transform.renderer.enabled = true;
		}
		else if(unidad == 7){
			u6.transform.renderer.enabled = false;
			u7.transform.renderer.enabled = true;
		}
		else if(unidad == 8){
			u7.transform.renderer.enabled = false;
			u8.transform.renderer.enabled = true;
		}
		else if(unidad == 9){
			u8.transform.renderer.enabled = false;
			u9.transform.renderer.enabled = true;
		}
	}
}
