/*
 * Runs one scripted play-through from a cleared save: the intro, a tap on play, and the garage,
 * where it shows the cash, tries to buy the second bike, goes back and starts. It then runs the
 * race in the longe view with acceleration, shows the results screen and returns to the garage,
 * printing what each screen shows.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main () {
		PlayerPrefs.DeleteAll();
		Cenas.Carregar("intro");
		Cenas.Jogar(0.1f);
		Cenas.Tocar("play");
		Cenas.Jogar(2.1f);
		Console.WriteLine("The garage shows " + Cenas.Texto("cash"));
		Cenas.Tocar("next");
		Cenas.Tocar("buyB");
		Console.WriteLine("Cash after trying to buy bike 2: " + PlayerPrefs.GetInt("cash"));
		Cenas.Tocar("back");
		Cenas.Tocar("letB");
		Cenas.Tocar("longe");
		Cenas.Jogar(0.1f);
		Console.WriteLine("The race camera follows " + GameObject.Find("Main Camera").GetComponent<camera>().carro.name);
		GameObject.Find("acelerar").GetComponent<acelerarDesacelerar>().acelerar();
		Cenas.Jogar(12f);
		Console.WriteLine("Rank " + Cenas.Texto("Canvas/rank") + ", rings " + PlayerPrefs.GetInt("rings"));
		Cenas.Jogar(3.1f);
		Console.WriteLine("The results show " + Cenas.Texto("rank") + " and " + Cenas.Texto("score") + "; cash is " + PlayerPrefs.GetInt("cash"));
		GameObject.Find("final").GetComponent<final_cena>().chamarMenu();
		Cenas.Jogar(1f);
		Console.WriteLine("The garage shows " + Cenas.Texto("cash"));
	}
}
