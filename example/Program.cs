/*
 * Runs the plugin in a minimal ship scene from the command line: each "x,y,z" argument becomes an
 * item inside the ship, LateUpdate is driven for one simulated second, and each item's final
 * position is printed.
 */
#:project ../src/ShipLootGuard.csproj
#:property PublishAot=false
using ShipLootGuard; using UnityEngine;
var ship=new Transform();StartOfRound.Instance=new(){elevatorTransform=ship,shipInnerRoomBounds=new(){bounds=new(new(-4,0,-2),new(4,3,2))}};new Collider{bounds=new(new(-4,-1,-2),new(4,0,2))}.transform.parent=ship;
// Awake and LateUpdate are bound by name and invoked on the plugin instance; Awake runs once,
// before the update loop.
var plugin=new Plugin();void Host(string method)=>((Action)Delegate.CreateDelegate(typeof(Action),plugin,method))();Host("Awake");
// Each argument needs three comma-separated floats. The transform and the target floor position
// both start at that point.
var items=args.Select(a=>{var v=a.Split(',').Select(float.Parse).ToArray();var item=new GrabbableObject{itemProperties=new(),isInShipRoom=true};item.transform.parent=ship;item.transform.position=item.targetFloorPosition=new(v[0],v[1],v[2]);return item;}).ToList();
// Time is advanced by hand in 1/60 s steps until unscaledTime reaches 1, about 60 updates.
for(;Time.unscaledTime<1;Time.unscaledTime+=1/60f)Host("LateUpdate");
foreach(var item in items){var(x,y,z)=item.transform.position;Console.WriteLine($"{x} {y} {z}");}
