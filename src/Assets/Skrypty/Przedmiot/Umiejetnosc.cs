/*
 * Declares enums shared by other scripts for classes, item kinds and skill kinds; e_clasa is saved
 * to the save file.
 */
using UnityEngine;

[System.Serializable]
public enum e_clasa { Brak, Kazda, Czarodzej, Samurai, Ryba }

[System.Serializable]
public enum e_typPrzedmiotu { Nic, Bron, Umiejetnosc, Zbroja, Pierscien }

[System.Serializable]
public enum e_typUmiejetnosc { nic, Nawalacz, ScrollT0, ScrollT1, ScrollT2 , ScrollT3, ScrollT4,ScrollT5,ScrollT6,ScrollUT}
