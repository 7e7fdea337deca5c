/*
 * Checks the scene scripts by feeding Scene.Play one string per frame after a fresh Scene.Load,
 * which xUnit runs anew for each test. Assertions read either the camera position that the helper
 * returns or GameObject.all entries by their load order.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    public ScriptTests() => Scene.Load();

    static Vector3 Play(params string[] lines)
    {
        lines.ToList().ForEach(Scene.Play);
        return Camera.main.transform.position;
    }

    [Fact]
    public void PauseSystem()
    {
        Play("Space", "Space");
        Assert.Equal((0f, 0.8f), (Time.timeScale, Camera.main.backgroundColor.r));
        // The empty line releases Space so that the next Space is a new press; a key held on two
        // frames in a row counts as pressed only on the first.
        Play("", "Space");
        Assert.Equal((1f, 0.5f), (Time.timeScale, Camera.main.backgroundColor.r));
    }

    [Fact]
    public void Spawn()
    {
        Play("Alpha1", "Alpha1", "Alpha2");
        Assert.Equal(new[] { "ball(Clone)", "box(Clone)" }, GameObject.all.Skip(3).Select(o => o.name));
        var p = GameObject.all[3].transform.position;
        Assert.True(Math.Abs(p.x) <= 5 && Math.Abs(p.y) <= 5 && p.z == 0);
    }

    [Fact]
    public void CamMove()
    {
        Play(Enumerable.Repeat("RightArrow DownArrow", 200).ToArray());
        var velocity = Camera.main.GetComponent<Rigidbody2D>().velocity;
        Assert.InRange(velocity.x, 5, 5.041f);
        Assert.InRange(velocity.y, -5.041f, -5);
    }

    [Fact]
    public void CamFocus()
    {
        Assert.Equal(new Vector3(0, 0, -10), Play("580 300 Mouse0", ""));
        Assert.Equal(new Vector3(3, 0, -10), Play("580 300 C Mouse0"));
        Assert.Equal(new Vector3(3, 0, -10), Play("Escape", "400 300 Mouse1", "520 300", ""));
    }

    [Fact]
    public void DragDrop()
    {
        // With the camera at x 0, screen x 580, 700 and 820 map to world x 3, 5 and 7, so the box
        // starting at x 3 ends midway at x 4, and a later press at x 5 leaves it there.
        Play("700 300 Mouse1", "580 300", "580 300 Mouse1", "700 300");
        Assert.Equal(new Vector3(4, 0, 0), GameObject.all[2].transform.position);
        Play("700 300 Mouse1", "820 300");
        Assert.Equal(new Vector3(4, 0, 0), GameObject.all[2].transform.position);
    }

    [Fact]
    public void VectorCreate()
    {
        Play("400 300 Mouse0", "520 300", "Space", "Mouse0", "", "400 300 Mouse0", "520 300", "", "Space");
        Assert.Equal(new Vector3(0, 0, 0), GameObject.all[1].transform.position);
        Play("");
        // Moving 0.04 in one frame means an x velocity of 2, since each step moves by velocity
        // times 0.02.
        Assert.Equal(0.04f, GameObject.all[1].transform.position.x, 4);
    }
}
