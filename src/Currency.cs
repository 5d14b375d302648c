/*
 * Keeps one currency amount in a lazily created shared instance, stored as
 * value*m_random1+m_random2 with two random factors from 1 to 9. Reads decode, writes encode, and
 * ChangeCurrency adds a delta through both, refusing results below zero. The currency name is
 * ignored, so all names share one value.
 */
using UnityEngine;
using System;

[SLua.CustomLuaClass]
public class Currency
{
    private int m_SoulPoint = 0;
    private int m_random1;
    private int m_random2;
    private static Currency _instance = null;

    Currency()
    {
        System.Random r = new System.Random();
        // Both factors are 1 to 9, so Decode never divides by zero.
        m_random1 = r.Next(1, 10);
        m_random2 = r.Next(1, 10);
        SetCurrency("soul", 0);
    }

    public static Currency Instance()
    {
        if(_instance == null)
        {
            _instance = new Currency();
        }
        return _instance;
    }

    public int Encode(int value)
    {
        // With factors 3 and 5, the value 7 is stored as 26, and Decode gives (26-5)/3 = 7.
        int n = value * m_random1 + m_random2;
        return n;
    }

    public int Decode(int value)
    {
        int n = (value - m_random2) / m_random1;
        return n;
    }

    public int GetCurrency(string currency)
    {
        return Decode(m_SoulPoint);
    }

    public void SetCurrency(string currency, int value)
    {
        m_SoulPoint = Encode(value);
    }

    public int ChangeCurrency(string currency, int change_value)
    {
        int currentValue = GetCurrency(currency);
        int newValue = currentValue+change_value;
        if(newValue < 0)
        {
            // -1 marks a refused change, and nothing is stored.
            return -1;
        }

        SetCurrency(currency, newValue);
        return newValue;
    }

}
