/*
 * Seeds the saved money with 5000 on first start and loads scenes by build index.
 */
using UnityEngine;
public class LoadLevel : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("money")){
			PlayerPrefs.SetFloat("money",5000);
		}
	}
	public void LoadScene(int id){
		Application.LoadLevel(id);
	}
}
