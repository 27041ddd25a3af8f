/*
 * Serializable holder for one card's texture, stored by Unity's serializer.
 */
using UnityEngine;

[System.Serializable]
public class Card
{
    public Texture2D CardTexture;
}
