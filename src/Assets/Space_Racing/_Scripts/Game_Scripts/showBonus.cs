/*
 * Keeps the attached UI Text pinned 2.15 units right of and 0.5 above the object tagged Player,
 * repositioning it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class showBonus : MonoBehaviour
{
	private Transform player; 
    private Text bonusText;
   
	void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
		bonusText = GetComponent<Text>();
	}

    void Update()
    {
		bonusText.rectTransform.position = new Vector3(player.position.x+2.15f,player.position.y+0.5f,0);
    }
}
