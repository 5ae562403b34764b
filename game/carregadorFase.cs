/*
 * Loads the named scene; scenes reach it through their sceneLoader field.
 */
using UnityEngine;

[System.Serializable]
public class carregadorFase : MonoBehaviour {
	public virtual void CarregarFase ( string nome ) {
		Application.LoadLevel(nome);
	}
}
