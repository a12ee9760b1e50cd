/*
 * Plays a purchase clip or a no-money clip through the object's AudioSource one second after buy
 * or notBuy is called.
 */
using UnityEngine;

public class purchaseCarSound : MonoBehaviour
{
    public AudioClip sound;
    public AudioClip noMoney;
 
    void Start()
    {   

    }

    void buy()
    {      
        play(true);
    }

    void notBuy()
    {
        play(false);
    }

    void play(bool buy)
    {
        if(buy){
            // Invoke finds ok and no by name, so renaming them silences the sound.
            Invoke("ok",1f);

        }else{
            Invoke("no",1f);
        }
    }

    void ok()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(sound); 
    }

    void no()
    {
        gameObject.GetComponent<AudioSource>().PlayOneShot(noMoney); 
    }
}
