#:package xunit.v3@4.0.3
#:project ../src/ShipLootGuard.csproj
#:property PublishAot=false
using System.Reflection; using GameNetcodeStuff; using ShipLootGuard; using UnityEngine; using Xunit;
public class PluginTests{Plugin plugin=new();GrabbableObject item=new(){itemProperties=new(){verticalOffset=.5f},isInShipRoom=true};PlayerControllerB player=new();Vector3 sunk=new(1,-1,0),outside=new(9,-1,-9);Vector3 lifted=>new(1,.5f+Plugin.Clearance.Value,0);
public PluginTests(){var ship=new Transform();StartOfRound.Instance=new(){elevatorTransform=ship,shipInnerRoomBounds=new(){bounds=new(new(-4,0,-2),new(4,3,2))}};new Collider{bounds=new(new(-9,-1,-9),new(9,0,9))}.transform.parent=ship;item.transform.parent=ship;item.transform.position=item.targetFloorPosition=sunk;Host("Awake");}
void Host(string method)=>typeof(Plugin).GetMethod(method,BindingFlags.NonPublic|BindingFlags.Instance)!.Invoke(plugin,null);
[Fact]public void Sweep(){Host("LateUpdate");Assert.Equal(lifted,item.transform.position);item.transform.position=sunk;Time.unscaledTime+=.2f;Host("LateUpdate");Assert.Equal(sunk,item.transform.position);Time.unscaledTime+=.1f;Host("LateUpdate");Assert.Equal(lifted,item.transform.position);Host("OnDestroy");}
[Fact]public void DropPlaceFall(){player.SetObjectAsNoLongerHeld(outside,item);Assert.Equal(lifted with{x=4-.15f,z=.15f-2},item.targetFloorPosition);player.PlaceGrabbableObject(new(0,9,0),item);Assert.Equal(new Vector3(0,3-.1f,0),item.targetFloorPosition);item.targetFloorPosition=sunk;item.FallToGround(true);Assert.Equal(sunk,item.targetFloorPosition);item.FallToGround(false);Assert.Equal(lifted,item.targetFloorPosition);Host("OnDestroy");}
[Fact]public void DisabledOrUnloaded(){Plugin.Enabled.Value=false;Host("LateUpdate");player.SetObjectAsNoLongerHeld(outside,item);Assert.Equal(sunk,item.transform.position);Plugin.Enabled.Value=true;Host("OnDestroy");player.SetObjectAsNoLongerHeld(outside,item);Assert.Equal(outside,item.targetFloorPosition);}}
