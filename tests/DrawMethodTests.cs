/*
 * Draw checks that the plug-in reports the single name TLJzf, then runs its delegate with 名称 set
 * to demo. The tests give it the full number set, an empty set and the full set without z, and
 * read the results from the in-memory CCreateObject drawing.
 */
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace TLJzfTests
{
    public class DrawMethodTests
    {
        static Dictionary<string, double> Full() => new()
        {
            ["PDH"] = 1, ["PDW"] = 2, ["W1"] = 4, ["H1"] = 5, ["LMH"] = 1.5, ["PJH2"] = 3, ["PJW2"] = 3,
            ["TLJH1"] = 2, ["TLJW1"] = 1, ["x"] = 10, ["y"] = 20, ["z"] = 30, ["北偏角"] = Math.PI / 2, ["右偏角"] = 90
        };

        static void Draw(Dictionary<string, double> d, List<ulong> tempIds)
        {
            var (names, draw) = new DrawMethod_TLJzf.DrawMethod_TLJzf().DrawMethod();
            Assert.Equal(new[] { "TLJzf" }, names);
            draw(new Dictionary<string, string> { ["名称"] = "demo" }, d, tempIds);
        }

        [Fact]
        public void FullSetDrawsTurnedMovedOutlineWithXData()
        {
            var tempIds = new List<ulong>();
            Draw(Full(), tempIds);
            // Assert.Single returns the one id and fails if the draw made any other number of
            // polylines.
            Pline p = CCreateObject.Get(Assert.Single(tempIds));
            Assert.True(p.Closed);
            // x = -4, -4, -2, 0, -3 turned by pi/2 onto y, then moved.
            double[] y = { 16, 16, 18, 20, 17 }, z = { 27, 25.5, 24, 22, 25 };
            Assert.Equal(5, p.Points.Length);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(10, p.Points[i].X, 9);
                Assert.Equal(y[i], p.Points[i].Y, 9);
                Assert.Equal(z[i], p.Points[i].Z, 9);
            }
            // Full has 14 numbers, and adding 名称 makes 15 entries.
            Assert.Equal(15, p.XData.Count);
            Assert.Equal("demo", p.XData["名称"]);
            // The expected text comes from 1.5.ToString(), so it follows the current culture's
            // decimal separator.
            Assert.Equal(1.5.ToString(), p.XData["LMH"]);
        }

        [Fact]
        public void EmptyNumbersBuildRoad()
        {
            var output = new StringWriter();
            // Redirecting Console captures the line that BuildRoad prints.
            Console.SetOut(output);
            var tempIds = new List<ulong>();
            Draw(new(), tempIds);
            // With no numbers, the test expects a BuildRoad call and no polyline.
            Assert.Equal("BuildRoad: TLJzf", output.ToString().Trim());
            Assert.Empty(tempIds);
        }

        [Fact]
        public void PartialNumbersThrow()
        {
            var d = Full();
            d.Remove("z");
            // Removing only z must throw rather than fall back to the empty-set path.
            Assert.Throws<KeyNotFoundException>(() => Draw(d, new()));
        }
    }
}
