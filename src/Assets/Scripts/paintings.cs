/*
 * A plain serializable holder, not a component, for fourteen painting GameObject references;
 * paintingUnlock embeds one and hides each painting's renderer once its room's completeroom flag
 * is set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class paintings
{
    public GameObject painting01;
    public GameObject painting02;
    public GameObject painting03;
    public GameObject painting04;
    public GameObject painting05;
    public GameObject painting06;
    public GameObject painting07;
    public GameObject painting08;
    public GameObject painting09;
    public GameObject painting10;
    public GameObject painting11;
    public GameObject painting12;
    public GameObject painting13;
    public GameObject painting14;
}
