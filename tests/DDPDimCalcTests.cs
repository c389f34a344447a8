/*
 * Tests the drawing-dimension and weight calculations against a temporary database that each test
 * builds from DimDB.sql plus a small set of rows. The expected numbers in every test follow from
 * those rows: for example, the package weight adds body, bonnet, actuator and accessory rows.
 * Tests change fields of the shared package to move between matching and missing rows. The last
 * test checks the formula evaluator on its own.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace FenriMex
{
    public class DDPDimCalcTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own temp file and its
        /// own copy of pkg, and Dispose removes the file afterwards.
        /// </summary>
        string dbFile = Path.GetTempFileName();
        DDPDimCalc calc;
        ControlValvePkg pkg = new ControlValvePkg
        {
            cvType = 1, cvSeries = 5, cvSeriesS = "ED", flowDirection = 0, mountPosition = 1,
            inletSize = 3, bodySize = 3, outletSize = 3, ratingOptionGroup = 1, endConnection = 2,
            bodyForm = 1, trimType = 1, bonnetType = 1,
            actModel = 7, actModelS = "667", actSize = 30, hasOverride = true,
            posModel = 11, posModelS = "DVC6200", posAirsetModel = 21, posAirsetModelS = "67CFR"
        };

        public DDPDimCalcTests()
        {
            string connectionInfo = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFile;
            DimDB db = new DimDB(connectionInfo);
            // The schema script is read relative to the working directory, so it must be copied
            // next to the test binaries.
            db.ExecuteCommand(File.ReadAllText("DimDB.sql"));
            db.ExecuteCommand(@"
                INSERT INTO DDP_M VALUES (1, 'DDP-100', 'Globe, actuator up'), (2, 'DDP-200', 'Globe, actuator sideways');
                INSERT INTO DDP_CV_L (CV_TYPE_ID, CV_SERIES_ID, FLOW_DIRECTION_ID, ACT_MODEL_ID, MOUNT_POSITION_ID, DDP_ID)
                    VALUES (1, 5, 0, 7, 1, 1), (1, 5, 0, 7, 2, 2);
                INSERT INTO BODY_WEIGHT VALUES ('ED', 3, 3, 3, 1, 2, 1, 1, 100.5, 45.5);
                INSERT INTO BONNET_WEIGHT VALUES ('ED', 3, 1, 1, 20.25, 9.25);
                INSERT INTO ACT_WEIGHT VALUES (7, '667', 30, 1, 80, 36), (7, '667', 30, 0, 60, 27);
                INSERT INTO ACCY_WEIGHT VALUES (2, 11, 3.5, 1.5), (10, 21, 1.25, 0.5), (4, 11, 99, 99);
                INSERT INTO BODY_DIM VALUES (1, 'ED', 3, 3, 3, 1, 0, 2, 1, 1, 1, 7, 30, 'A', 'Face to face', 10.5, 266.5);
                INSERT INTO ACT_DIM VALUES (7, '667', 30, 'H', 'Actuator height', 20, 508);
                INSERT INTO ACCY_DIM VALUES ('667', 30, 2, 11, 'P', 'Positioner depth', 4, 101.5);
                INSERT INTO DDPDIM_M VALUES (1, 'A', 'Face to face', 3), (2, 'B', 'Height', 1), (3, 'C', 'Handwheel', 2), (4, 'D', 'Depth', 4);
                INSERT INTO DDPDIM_CV_MAP (CV_SERIES_ID, DDP_ID, DDPDIM_ID, DDPDIM_CALC_TEXT) VALUES (5, 1, 1, 'a');
                INSERT INTO DDPDIM_ACT_MAP (ACT_MODEL_ID, DDP_ID, DDPDIM_ID, DDPDIM_CALC_TEXT) VALUES (7, 1, 2, 'A + H*2');
                INSERT INTO DDPDIM_ACTHW_MAP (ACT_MODEL_ID, HANDWHEEL, DDP_ID, DDPDIM_ID, DDPDIM_CALC_TEXT)
                    VALUES (7, 1, 1, 3, 'H/2'), (7, 0, 1, 3, 'H');
                INSERT INTO DDPDIM_ACCY_MAP (ACCY_MODEL_ID, ACCY_MODEL_REF, DDP_ID, DDPDIM_ID, DDPDIM_CALC_TEXT) VALUES (11, 0, 1, 4, '(A + H)*2 - P');");
            calc = new DDPDimCalc(connectionInfo);
        }

        public void Dispose()
        {
            File.Delete(dbFile);
        }

        [Fact]
        public void CvGetDDPCodeFindsTheRowOfThePackage()
        {
            int ddpid = 0;
            string ddpcode = "", ddpdesc = "";

            pkg.mountPosition = 2;
            // Mount position 2 matches only the second DDP_CV_L row, which points to DDP 2.
            Assert.True(calc.CvGetDDPCode(ref pkg, ref ddpid, ref ddpcode, ref ddpdesc));
            Assert.Equal(new object[] { 2, "DDP-200", "Globe, actuator sideways" }, new object[] { ddpid, ddpcode, ddpdesc });

            pkg.cvSeries = 6;
            // No row has series 6, so the call returns false and leaves the earlier outputs
            // unchanged.
            Assert.False(calc.CvGetDDPCode(ref pkg, ref ddpid, ref ddpcode, ref ddpdesc));
            Assert.Equal(new object[] { 2, "DDP-200", "Globe, actuator sideways" }, new object[] { ddpid, ddpcode, ddpdesc });
        }

        [Fact]
        public void CvGetPackageWeightSumsThePartsOfThePackage()
        {
            double wtLbs = 0.0, wtKg = 0.0;

            Assert.True(calc.CvGetPackageWeight(ref pkg, ref wtLbs, ref wtKg));
            // 100.5 body + 20.25 bonnet + 80 override actuator + 3.5 positioner + 1.25 airset =
            // 205.5 lb. The (4, 11) accessory row is not counted.
            Assert.Equal(new double[] { 205.5, 92.75 }, new double[] { wtLbs, wtKg });

            pkg.hasOverride = false;
            Assert.True(calc.CvGetPackageWeight(ref pkg, ref wtLbs, ref wtKg));
            // Without the override, the 60 lb / 27 kg actuator row replaces the 80 / 36 one.
            Assert.Equal(new double[] { 185.5, 83.75 }, new double[] { wtLbs, wtKg });

            pkg.bodySize = 4;
            // With no body row for size 4, the call fails and both weights are reset to zero.
            Assert.False(calc.CvGetPackageWeight(ref pkg, ref wtLbs, ref wtKg));
            Assert.Equal(new double[] { 0.0, 0.0 }, new double[] { wtLbs, wtKg });
        }

        [Fact]
        public void CvGetDDPDimensionsWorksOutTheDrawingsFormulas()
        {
            DDPDimension[] dims = calc.CvGetDDPDimensions(ref pkg);

            // Results come in the order of the last DDPDIM_M column (B=1, C=2, A=3, D=4), not in
            // insertion order.
            Assert.Equal(new string[] { "B", "C", "A", "D" }, dims.Select(d => d.dimName));
            // With A=10.5 and H=20: B = 10.5+40 = 50.5, C = H/2 = 10, A = 'a' = 10.5 (lowercase
            // still matches), D = (10.5+20)*2-4 = 57.
            Assert.Equal(new double[] { 50.5, 10, 10.5, 57 }, dims.Select(d => d.dimIN));
            Assert.Equal(new double[] { 1282.5, 254, 266.5, 1447.5 }, dims.Select(d => d.dimMM));

            pkg.hasOverride = false;
            // Without the override, the HANDWHEEL=0 formula 'H' applies, so C becomes 20.
            Assert.Equal(20, calc.CvGetDDPDimensions(ref pkg)[1].dimIN);

            pkg.flowDirection = 1;
            // Flow direction 1 matches no DDP_CV_L row, so no dimensions are returned.
            Assert.Empty(calc.CvGetDDPDimensions(ref pkg));
        }

        [Fact]
        public void ExpressionKeepsPrecedenceOrderAndParentheses()
        {
            Expression expr = new Expression();
            expr.setvar("X", 2);

            // The cases check case-insensitive names, left-to-right - and /, ^ before *, an unset
            // variable giving 0, unary minus after ^ (-(2^2)+1 = -3), 12/-2*3 = -18, and a double
            // negation.
            foreach (var c in new[] { Tuple.Create("x + 3*4", 14.0), Tuple.Create("10 - X - 3", 5.0), Tuple.Create("24/X/3", 4.0),
                                      Tuple.Create("(X + 3)*4", 20.0), Tuple.Create("X^3*2", 16.0), Tuple.Create("Y + 1", 0.0),
                                      Tuple.Create("-X^2 + 1", -3.0), Tuple.Create("12/-X*3", -18.0), Tuple.Create("X*--X", 4.0) })
            {
                expr.expression = c.Item1;
                expr.calculate();
                Assert.Equal(c.Item2, expr.exprvalue);
            }
        }
    }
}
