/*
 * Counts a race timer down from 70, one step per second, and keeps the count in PlayerPrefs under
 * "tempo_corrida". The count is shown with three rows of ten digit objects: c for hundreds, d for
 * tens and u for units. Each row is shown by enabling the renderer of the one object that matches
 * its digit. tempo picks the hundreds digit by range and passes the rest to dezenas, which picks
 * the tens digit and passes the rest to unidades. Before a digit is enabled, its row is cleared
 * with its zerar method. When the count first reaches zero, the game-over steps run, and acabou
 * keeps them from running again.
 */
using UnityEngine;

public class hudTempo : MonoBehaviour 
{

	//centenas 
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

	//dezenas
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

	//unidades - unidade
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

	public int record;
	public int resultado;
	public int unidade;
	public int provisorio;
	public GameObject timesup;
	public AudioClip gameOver;
	/// <summary>
	/// Set once the count reaches zero, so the game-over sound, the "bateu" flag and timesup fire
	/// only on that first tick.
	/// </summary>
	public bool acabou;

	public void Start () 
	{
		// Every digit is hidden at first, so nothing is shown until the first tick one second
		// later.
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

		// Writing 70 here replaces any value left in PlayerPrefs, so every time this object
		// starts, the count starts at 70.
		PlayerPrefs.SetInt("tempo_corrida", 70);
		// tempo first runs one second after Start and then once every second.
		InvokeRepeating ("tempo", 1,1);
	}

	public void tempo()
	{
		// The count is read from PlayerPrefs, lowered and written back, so the stored value is the
		// timer itself.
		PlayerPrefs.SetInt("tempo_corrida", PlayerPrefs.GetInt("tempo_corrida") - 1 );
		resultado = PlayerPrefs.GetInt("tempo_corrida");
		
		// Below zero no display range matches, so the digits drawn at zero (000) stay on screen.
		if(resultado <=0 && acabou==false)
		{
			acabou = true;
			// The flag is stored as a string, because PlayerPrefs holds only ints, floats and
			// strings.
			PlayerPrefs.SetString("bateu", "true");
			audio.PlayOneShot (gameOver);
			timesup.gameObject.SetActive(true);
		}
		
		// Example: on the first tick 69 falls here, so c0 is shown and dezenas gets all of 69.
		if(resultado>=0 && resultado <= 99)
		{
			zerarCentenas();
			c0.transform.renderer.enabled = true;
			dezenas(resultado);
		}
		if(resultado>=100 && resultado <= 199)
		{
			zerarCentenas();
			c1.transform.renderer.enabled = true;
			
			// provisorio keeps the part below 100, for example 145 gives 45 for the tens row.
			provisorio = resultado - 100;
			dezenas(provisorio);
		}
		if(resultado>=200 && resultado <= 299)
		{
			zerarCentenas();
			c2.transform.renderer.enabled = true;
			provisorio = resultado - 200;
			dezenas(provisorio);
		}
		if(resultado>=300 && resultado <=399)
		{
			zerarCentenas();
			c3.transform.renderer.enabled = true;
			resultado = resultado- 300;
			dezenas(resultado);
		}
		
		//quatro
		if(resultado>=400 && resultado <=499)
		{
			zerarCentenas();
			c4.transform.renderer.enabled = true;
			resultado = resultado - 400;
			dezenas(resultado);
		}
		
		//cinco
		if(resultado>=500 && resultado <=599)
		{
			zerarCentenas();
			c5.transform.renderer.enabled = true;
			resultado = resultado - 500;
			dezenas(resultado);
		}
		if(resultado>=600 && resultado <=699)
		{
			zerarCentenas();
			c6.transform.renderer.enabled = true;
			resultado = resultado - 600;
			dezenas(resultado);
		}
		if(resultado>=700 && resultado <=799)
		{
			zerarCentenas();
			c7.transform.renderer.enabled = true;
			resultado = resultado - 700;
			dezenas(resultado);
		}
		if(resultado>=800 && resultado <=899)
		{
			zerarCentenas();
			c8.transform.renderer.enabled = true;
			resultado = resultado - 800;
			dezenas(resultado);
		}
		if(resultado>=900 && resultado <=999)
		{
			zerarCentenas();
			c9.transform.renderer.enabled = true;
			resultado = resultado - 900;
			dezenas(resultado);
		}
	}
	
	//////////dezenas///////

	public void dezenas(int dezena) 
	{
		// Each branch covers ten values, and the tens digit is removed before the rest goes to
		// unidades; for example, 69 matches 60–69, shows d6 and passes 9. A value outside 0–99
		// matches no branch and leaves the tens and units rows as they were.
		if(dezena>=0 && dezena <= 9)
		{
			zerarDezena();
			d0.transform.renderer.enabled = true;
			unidade = dezena;
			unidades (unidade);
		}
		if(dezena>=10 && dezena <= 19)
		{
			zerarDezena();
			d1.transform.renderer.enabled = true;
			unidade = dezena - 10;
			unidades (unidade);
		}
		
		//dois
		if(dezena>=20 && dezena <=29)
		{
			zerarDezena();
			d2.transform.renderer.enabled = true;
			unidade = dezena - 20;
			unidades (unidade);
		}
		
		//tres
		if(dezena>=30 && dezena <=39)
		{
			zerarDezena();
			d3.transform.renderer.enabled = true;
			unidade = dezena - 30;
			unidades (unidade);
		}
		
		//quatro
		if(dezena>=40 && dezena <=49)
		{
			zerarDezena();
			d4.transform.renderer.enabled = true;
			unidade = dezena - 40;
			unidades (unidade);
		}
		
		//cinco
		if(dezena>=50 && dezena <=59)
		{
			zerarDezena();
			d5.transform.renderer.enabled = true;
			unidade = dezena - 50;
			unidades (unidade);
		}
		if(dezena>=60 && dezena <=69)
		{
			zerarDezena();
			d6.transform.renderer.enabled = true;
			unidade = dezena - 60;
			unidades (unidade);
		}
		if(dezena>=70 && dezena <=79)
		{
			zerarDezena();
			d7.transform.renderer.enabled = true;
			unidade = dezena - 70;
			unidades (unidade);
		}
		if(dezena>=80 && dezena <=89)
		{
			zerarDezena();
			d8.transform.renderer.enabled = true;
			unidade = dezena - 80;
			unidades (unidade);
		}
		if(dezena>=90 && dezena <=99)
		{
			zerarDezena();
			d9.transform.renderer.enabled = true;
			unidade = dezena - 90;
			unidades (unidade);
		}
	}
	/// <summary>
	/// Shows the single units digit equal to the argument, and a value outside 0–9 changes nothing
	/// in the row.
	/// </summary>
	public void unidades (int unidad) 
	{
		//zero
		if(unidad==0)
		{
			zerarUnidade();
			u0.transform.renderer.enabled = true;
		}
		
		//um
		if(unidad==1)
		{
			zerarUnidade();
			u1.transform.renderer.enabled = true;
		}
		
		//dois
		if(unidad==2)
		{
			zerarUnidade();
			u2.transform.renderer.enabled = true;
		}
		
		//tres
		if(unidad==3)
		{
			zerarUnidade();
			u3.transform.renderer.enabled = true;
		}
		
		//quatro
		if(unidad==4)
		{
			zerarUnidade();
			u4.transform.renderer.enabled = true;
		}
		
		//cinco
		if(unidad==5)
		{
			zerarUnidade();
			u5.transform.renderer.enabled = true;
		}
		if(unidad==6)
		{
			zerarUnidade();
			u6.transform.renderer.enabled = true;
		}
		if(unidad==7)
		{
			zerarUnidade();
			u7.transform.renderer.enabled = true;
		}
		if(unidad==8)
		{
			zerarUnidade();
			u8.transform.renderer.enabled = true;
		}
		if(unidad==9)
		{
			zerarUnidade();
			u9.transform.renderer.enabled = true;
		}
	}

	//////métodos
	public void zerarDezena () 
	{
		// Hides the whole tens row so that the digit from the last tick is gone before dezenas
		// enables the new one.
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
	}
	public void zerarUnidade () 
	{
		// Clears the units row the same way, and unidades calls it before showing the new digit.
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
	public void zerarCentenas () 
	{
		// tempo calls this only inside a matching range, so a value outside 0–999 leaves the last
		// hundreds digit visible.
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
	}
}
