/*
 * A Unity component that offers a purchase call keyed by a product id string.
 */
using UnityEngine;

public class AppleIAPManager : MonoBehaviour
{

    public void BuyProductID(string productId)
    {
        
    }
}
