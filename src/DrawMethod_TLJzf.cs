/*
 * Exposes one drawing routine, registered under the name "TLJzf". The routine reads dimensions and
 * placement from the double dictionary and builds a closed five-vertex polyline profile in the
 * local X–Z plane. It then rotates the profile about Z, moves it to the given position, tags it
 * with every input entry as extended data and records its id in tempIds.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;

namespace DrawMethod_TLJzf
{
    public class DrawMethod_TLJzf : IDrawMethod
    {
        /// <summary>
        /// 设计规范：
        /// 1,DrawMethod 必须是一个函数
        /// 2,DrawMethod 必须返回一个System.ValueTuple:
        ///     支持的名称列表：string[]
        ///     绘图方法 Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>
        /// 3,绘图方法 DrawXXX 必须如上所示，来自3个参数：
        ///     s: 指定的字符串参数字典
        ///     d: 指定的Double参数字典
        ///     tempIds：将绘图对象的Id加入此列表中
        /// </summary>
        public (string[], Action< /* s */ Dictionary<string, string>,/* d */ Dictionary<string, double>,  /* tempIds */List<ulong>>) DrawMethod()
        {
            return (
                 new string[] {
                    "TLJzf"
                 },
                 DrawTLJzf
                 );
        }

        void DrawTLJzf(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            // With no numeric parameters, drawing is handed to BuildRoadExtension.BuildRoad and no
            // profile is built here.
            if (d.Count == 0)
            {
                BuildRoadExtension.BuildRoad(this, tempIds);
                return;
            }
            //拿到网格绘制所有基础参数          
            double PDH = d["PDH"];//平顶厚度
            double PDW = d["PDW"];//平顶宽度
            double W1 = d["W1"]; //左侧高度
            // The added 3 cancels against the 3 in every vertex's Z: for an input H1 of 0.5, H1
            // becomes 3.5 and 3-H1 is -0.5.
            double H1 = d["H1"] + 3; //预制板层厚H1
            double LMH = d["LMH"]; //路面厚度
            double PJH2 = d["PJH2"]; //B-右高
            double PJW2 = d["PJW2"]; //C-右宽
            double TLJH = d["TLJH1"]; //D-左高
            double TLJW = d["TLJW1"]; //E-左宽

            double xx = d["x"];
            double yy = d["y"];
            double zz = d["z"];
            double 北偏角 = d["北偏角"];
            // Only this angle is converted from degrees, so an input of 90 gives π/2; 北偏角 is used
            // as given.
            double 右偏角 = d["右偏角"] * Math.PI / 180;

            Point[] landpoints = new Point[]
            {
                new Point(-W1, 0, 3-H1+TLJH),       // 0 -->A
                new Point(-W1, 0, 3-H1+TLJH-LMH),   // 1 -->B
                new Point(-W1+TLJW+PJW2-PDW, 0, 3-H1-PDH),  // 2 -->C
                new Point(-W1+TLJW+PJW2, 0, 3-H1-PJH2),     // 3 -->D
                new Point(-W1+TLJW, 0, 3-H1)  // 4 -->E
            };

            // Every Y is 0, so the profile lies in the X–Z plane; the first element is passed by
            // ref along with the point count.
            ulong hId = CCreateObject.CreatePline(ref landpoints[0], landpoints.Length, true);
            // For 北偏角 0 and 右偏角 90°, the total rotation is π/2 − π/2 = 0.
            CCreateObject.ObjectTransform_Z(hId, 北偏角 + 右偏角 - Math.PI / 2);
            CCreateObject.ObjectMove(hId, new Point(), new Point(xx, yy, zz));

            foreach (KeyValuePair<string, string> v in s)
            {
                Tools.AddXData(hId, v.Key, v.Value);
            }
            foreach (KeyValuePair<string, double> v in d)
            {
                // Numeric entries, including the position and angles, are stored as text.
                Tools.AddXData(hId, v.Key, v.Value.ToString());
            }

            tempIds.Add(hId);

        }
    }
}
