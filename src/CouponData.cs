/*
 * Holds one coupon entry: a numeric id defaulting to zero, a sku and a code.
 */
using UnityEngine;

public class CouponData
{
    public int id = 0;
    public string sku;   
    public string code;   
}
