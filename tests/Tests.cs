/*
 * Tests the plugin with a ship room spanning x -4 to 4, a floor whose top is y=0, and one item
 * starting sunk at y=-1. They check that LateUpdate lifts sunk items at spaced intervals, that
 * drop, place and fall targets are clamped into the room, and that disabling or destroying the
 * plugin stops this.
 */
#:package xunit.v3@4.0.3
#:project ../src/ShipLootGuard.csproj
#:property PublishAot=false
using GameNetcodeStuff; using ShipLootGuard; using UnityEngine; using Xunit;
/// <summary>
/// The expected lifted y is the item's verticalOffset 0.5 plus the configured Clearance.
/// </summary>
public class PluginTests{Plugin plugin=new();GrabbableObject item=new(){itemProperties=new(){verticalOffset=.5f},isInShipRoom=true};PlayerControllerB player=new();Vector3 sunk=new(1,-1,0),outside=new(9,-1,0);Vector3 lifted=>new(1,.5f+Plugin.Clearance.Value,0);Transform body=>item.transform;ref Vector3 target=>ref item.targetFloorPosition;
/// <summary>
/// StartOfRound.Instance is static, so each test's constructor rebuilds the scene, then calls
/// Awake.
/// </summary>
public PluginTests(){var ship=new Transform();StartOfRound.Instance=new(){elevatorTransform=ship,shipInnerRoomBounds=new(){bounds=new(new(-4,0,-2),new(4,3,2))}};new Collider{bounds=new(new(-9,-1,-9),new(9,0,9))}.transform.parent=ship;body.parent=ship;body.position=target=sunk;Host("Awake");}
void Host(string method)=>((Action)Delegate.CreateDelegate(typeof(Action),plugin,method))();
/// <summary>
/// A re-sunk item is left alone 0.2 s after a sweep but lifted again at 0.3 s.
/// </summary>
[Fact]public void Sweep(){Host("LateUpdate");Assert.Equal(lifted,body.position);body.position=sunk;Time.unscaledTime+=.2f;Host("LateUpdate");Assert.Equal(sunk,body.position);Time.unscaledTime+=.1f;Host("LateUpdate");Assert.Equal(lifted,body.position);}
/// <summary>
/// Drop point x=9 lies past the wall at x=4, so the target becomes x=3.85 at the lifted height.
/// FallToGround(true) keeps an assigned target; FallToGround(false) clamps it.
/// </summary>
[Fact]public void DropPlaceFall(){var inside=lifted with{x=4-.15f};player.SetObjectAsNoLongerHeld(outside,item);Assert.Equal(inside,target);player.PlaceGrabbableObject(outside,item);Assert.Equal(inside,target);target=outside;item.FallToGround(true);Assert.Equal(outside,target);item.FallToGround(false);Assert.Equal(inside,target);}
/// <summary>
/// Enabled is set back to true before OnDestroy, so the second check shows unloading alone stops
/// clamping.
/// </summary>
[Fact]public void DisabledOrUnloaded(){Plugin.Enabled.Value=false;player.SetObjectAsNoLongerHeld(outside,item);Assert.Equal(outside,target);Plugin.Enabled.Value=true;Host("OnDestroy");player.SetObjectAsNoLongerHeld(outside,item);Assert.Equal(outside,target);}}
