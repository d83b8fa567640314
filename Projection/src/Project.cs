/*
 * Converts coordinates between geodetic latitude and longitude in radians and plane coordinates,
 * and shifts positions between datums. The supported projections are Transverse Mercator (two
 * formulations), a fixed polynomial grid, Lambert Conformal Conic, Krovak, Hotine oblique Mercator
 * and oblique stereographic, and each has a forward and an inverse method. Apart from the
 * polynomial pair, every projection method reads its constants from the ProjectedCoordinateSystem
 * argument: the parameter list, the linear and geographic units, the prime meridian and the
 * spheroid. Each method writes its result into its ref argument. Linear values are divided by the
 * linear unit value and angular values are multiplied by the geographic unit value, so the
 * trigonometry always runs in radians. Most methods wrap their work in a try whose catch only
 * shows a message box, which leaves the ref output as it stood when the failure happened.
 */
using System;
using System.Windows.Forms;

namespace Projection
{
	/// <summary>
	/// This class holds functions for different map projections. 
	/// It converts from Plane coordinates to Geodetic coordinates (Latitude, Longitude) and back.
	/// </summary>
	public class Project
	{
		PLANE_COORD		mInPlaneCoord;
		GEODETIC_COORD	mGeodeticCoord;
		PLANE_COORD		mOutPlaneCoord;

		/// <summary>
		/// Allocates the three coordinate holders so the fields are non-null from construction on.
		/// </summary>
		public Project()
		{
			mInPlaneCoord = new PLANE_COORD();
			mGeodeticCoord= new GEODETIC_COORD();
			mOutPlaneCoord= new PLANE_COORD();
		}

		/// <summary>
		/// Projects Geodetic coordinate to Transverse Mercator Plane coordinate
		/// Reference papers: Transverse Mercator
		/// http://www.posc.org
		/// Transverse Mercator
		/// http://geomatics.erc.uic.edu/references/Workbook2/WB02_W2-5.pdf
		/// </summary>
		public void ProjGeodeticToPlane_TM(GEODETIC_COORD geodeticCoord, ProjectedCoordinateSystem projCS, ref PLANE_COORD planeCoord)
		{ 
			// Any exception raised inside this block lands in the catch below, which only shows a
			// message; planeCoord keeps whatever values it held before the call.
			try {
			double Lat,Lon;
			double falseNorth, falseEast, centralMeridian, latitudeOfOrigin, scaleFactor,primeMeridianCentralMeridian;
			double inverseFlattening, semiMajorAxis, semiMinorAxis;
			double n; // the flattening, afterwards the third flattening
			double e2; // - first esentricity squared
			double n2, n3; //"n" squared, cubed
			double cosLat, sinLat, nu, rho, eta2;
			double Ma, Mb, Mc, Md, M; // terms of the meridional arc
			double cosLat3, cosLat5, tanLat2, tanLat4;
			double I, II, III, IIIA, IV, V, VI;
			double dLon, dLon2, dLon3, dLon4, dLon5, dLon6; // - the difference in longitude from the central meridian and its powers

			//get Lat, Lon from input
			Lat=geodeticCoord.Latitude;
			Lon=geodeticCoord.Longitude;


			// A unit named "Foot" has its value set to 0.3048006096012192 (1200/3937) on projCS
			// itself, before any linear value below is divided by it.
			string unit = projCS._Unit.Name;
			if (unit == "Foot") projCS._Unit.UnitValue = 0.3048006096012192;
			//begin get parameterValue from projCS
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			// Angles are multiplied by the geographic unit value because Math.Sin and Math.Cos
			// need radians, e.g. 9 × 0.0174532925 = 0.1570796.
			centralMeridian = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.CENTRAL_MERIDIAN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfOrigin = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_ORIGIN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			scaleFactor =projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;

			//for a more accurate transformation, we moved GC to central meridian to make Spc.cm = 0
			primeMeridianCentralMeridian = projCS.GeoCS._Primem.CentralMeridian * projCS.GeoCS._Unit.UnitValue;
			// After this addition dLon below is measured from a central meridian that includes the
			// prime meridian offset, so input longitudes must share that zero.
			centralMeridian = centralMeridian + primeMeridianCentralMeridian;
			// end of get projCS parameterValue

			// begin get project CS spheroid value
			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening ;
			// The semi-major axis is converted to the projected unit so that M, nu and rho come
			// out in the same unit as the false origin.
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis * 1 / projCS._Unit.UnitValue;
			// end of get project CS spheroid value

			// the flattening
			n = 1/inverseFlattening;

			// the first esentricity squared
			e2 = n * (2 - n);

			// This is b = a(1 − f), taken while n still holds the flattening, before n is
			// overwritten with the third flattening.
			semiMinorAxis = semiMajorAxis - (semiMajorAxis * n);

			// the third flattening
			n = n / (2 - n);
			// For WGS 84 (inverse flattening 298.257223563) the values are f = 0.0033528, e2 =
			// 0.0066944 and n = f/(2 − f) = 0.0016792; the arc series below keeps terms up to n³.
			n2 = n * n;
			n3 = n * n * n;

			cosLat = Math.Cos(Lat);
			sinLat = Math.Sin(Lat);

			// radii of curvature in the prime vertical and in the meridian, scaled
			nu = semiMajorAxis * scaleFactor / Math.Sqrt(1 - e2 * sinLat * sinLat);
			rho = semiMajorAxis * scaleFactor * (1 - e2) / Math.Pow(1 - e2 * sinLat * sinLat, 1.5);
			// The scale factor cancels in nu/rho. At the equator sinLat = 0, so nu/rho = 1/(1 −
			// e2) and eta2 = e2/(1 − e2) ≈ 0.0067395 for WGS 84.
			eta2 = nu / rho - 1;

			// the meridional arc from the latitude of origin
			Ma = (1 + n + 5.0 / 4 * n2 + 5.0 / 4 * n3) * (Lat - latitudeOfOrigin);
			Mb = (3 * n + 3 * n * n + 21.0 / 8 * n3) * Math.Sin(Lat - latitudeOfOrigin) * Math.Cos(Lat + latitudeOfOrigin);
			Mc = 15.0 / 8 * (n2 + n3) * Math.Sin(2 * (Lat - latitudeOfOrigin)) * Math.Cos(2 * (Lat + latitudeOfOrigin));
			Md = 35.0 / 24 * n3 * Math.Sin(3 * (Lat - latitudeOfOrigin)) * Math.Cos(3 * (Lat + latitudeOfOrigin));
			// M is the scaled meridian arc from latitudeOfOrigin to Lat. Each term carries a sine
			// of a latitude difference, so M is zero when Lat equals latitudeOfOrigin and negative
			// south of it.
			M = semiMinorAxis * scaleFactor * (Ma - Mb + Mc - Md);

			cosLat3 = cosLat * cosLat * cosLat;
			cosLat5 = cosLat3 * cosLat * cosLat;
			// These powers are built once and shared by the coefficients; tan² of the latitude
			// enters III, IIIA, V and VI.
			tanLat2 = Math.Tan(Lat) * Math.Tan(Lat);
			tanLat4 = tanLat2 * tanLat2;

			I = M + falseNorth;
			II = nu / 2 * sinLat * cosLat;
			III = nu / 24 * sinLat * cosLat3 * (5 - tanLat2 + 9 * eta2);
			IIIA = nu / 720 * sinLat * cosLat5 * (61 - 58 * tanLat2 + tanLat4);
			IV = nu * cosLat;
			V = nu / 6 * cosLat3 * (nu / rho - tanLat2);
			VI = nu / 120 * cosLat5 * (5 - 18 * tanLat2 + tanLat4 + 14 * eta2 - 58 * tanLat2 * eta2);

			// dLon is in radians. The truncated series is accurate near the central meridian, and
			// its error grows with the distance from it.
			dLon = Lon - centralMeridian;
			dLon2 = dLon * dLon;
			dLon3 = dLon2 * dLon;
			dLon4 = dLon3 * dLon;
			dLon5 = dLon4 * dLon;
			dLon6 = dLon5 * dLon;

			// Worked case: a point on the central meridian at latitudeOfOrigin has dLon = 0 and M
			// = 0, so Y = falseNorth and X = falseEast.
			planeCoord.Y = I + II * dLon2 + III * dLon4 + IIIA * dLon6;
			planeCoord.X = falseEast + IV * dLon + V * dLon3 + VI * dLon5;}
			catch 
			{	MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}

		/// <summary>
		/// Inverse of ProjGeodeticToPlane_TM. It finds by iteration the footpoint latitude whose
		/// meridian arc matches the northing, then corrects that latitude and builds the longitude
		/// from a power series in the easting offset. The outputs are in radians.
		/// </summary>
		public void ProjPlaneToGeodetic_TM(PLANE_COORD planeCoord, ProjectedCoordinateSystem projCS, ref GEODETIC_COORD geodeticCoord)
		{
			try {
			double falseNorth, falseEast, centralMeridian, latitudeOfOrigin, scaleFactor,primeMeridianCentralMeridian;
			double inverseFlattening, semiMajorAxis, semiMinorAxis;
			double Lat,Lon;
			double n, n2, n3, e2;
			double Ma, Mb, Mc, Md, M; // terms of the meridional arc
			double cosLat, sinLat, nu, rho, eta2, tanLat, tanLat2, tanLat4, tanLat6, secLat;
			double nu3, nu5, nu7;
			double VII, VIII, IX, X, XI, XII, XIIA;
			double E, E2, E3, E4, E5, E6, E7;

			// Parameters are read as in the forward method, except that the "Foot" unit value is
			// not overwritten here, so this method uses whatever UnitValue the system already
			// holds.
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			centralMeridian = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.CENTRAL_MERIDIAN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfOrigin = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_ORIGIN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue; 

			primeMeridianCentralMeridian = projCS.GeoCS._Primem.CentralMeridian * projCS.GeoCS._Unit.UnitValue;
			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening  ;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis * 1 / projCS._Unit.UnitValue;
			// The prime meridian offset is added as in the forward method, so the returned
			// longitude carries the same zero.
			centralMeridian = centralMeridian + primeMeridianCentralMeridian;

			// the flattening and the first esentricity squared
			n = 1/inverseFlattening;
			e2 = n * (2 - n);
			semiMinorAxis = semiMajorAxis - (semiMajorAxis * n);

			// the third flattening
			n = n / (2 - n);
			n2 = n * n;
			n3 = n * n * n;

			// iterate the latitude until the meridional arc matches the northing
			Lat = latitudeOfOrigin;
			// The loop starts at the origin latitude with M = 0, so the first pass gives Lat =
			// latitudeOfOrigin + (Y − falseNorth)/(a·k0). Each later pass adds the remaining
			// northing residual divided by a·k0.
			M = 0;
			// The loop ends once M matches the northing offset to within 0.00001 of the system's
			// unit; no cap is set on the number of passes.
			do {
				Lat = (planeCoord.Y - falseNorth - M) / (semiMajorAxis * scaleFactor) + Lat;
				Ma = (1 + n + 5.0 / 4 * n2 + 5.0 / 4 * n3) * (Lat - latitudeOfOrigin);
				Mb = (3 * n + 3 * n * n + 21.0 / 8 * n3) * Math.Sin(Lat - latitudeOfOrigin) * Math.Cos(Lat + latitudeOfOrigin);
				Mc = 15.0 / 8 * (n2 + n3) * Math.Sin(2 * (Lat - latitudeOfOrigin)) * Math.Cos(2 * (Lat + latitudeOfOrigin));
				Md = 35.0 / 24 * n3 * Math.Sin(3 * (Lat - latitudeOfOrigin)) * Math.Cos(3 * (Lat + latitudeOfOrigin));
				M = semiMinorAxis * scaleFactor * (Ma - Mb + Mc - Md);
			} while (Math.Abs(planeCoord.Y - falseNorth - M) >= 0.00001);

			// Lat now holds the footpoint latitude, and the radii and tangent powers below are
			// evaluated there rather than at the final latitude.
			cosLat = Math.Cos(Lat);
			sinLat = Math.Sin(Lat);
			nu = semiMajorAxis * scaleFactor / Math.Sqrt(1 - e2 * sinLat * sinLat);
			rho = semiMajorAxis * scaleFactor * (1 - e2) / Math.Pow(1 - e2 * sinLat * sinLat, 1.5);
			eta2 = nu / rho - 1;
			tanLat = Math.Tan(Lat);
			tanLat2 = tanLat * tanLat;
			tanLat4 = tanLat2 * tanLat2;
			tanLat6 = tanLat4 * tanLat2;
			secLat = 1 / cosLat;
			nu3 = nu * nu * nu;
			nu5 = nu3 * nu * nu;
			nu7 = nu5 * nu * nu;

			// VII to XIIA are the coefficients of the series in the easting offset: even powers
			// correct the latitude and odd powers give the longitude. To first order, Lon ≈
			// centralMeridian + E·secLat/nu.
			VII = tanLat / (2 * rho * nu);
			VIII = tanLat / (24 * rho * nu3) * (5 + 3 * tanLat2 + eta2 - 9 * tanLat2 * eta2);
			IX = tanLat / (720 * rho * nu5) * (61 + 90 * tanLat2 + 45 * tanLat4);
			X = secLat / nu;
			XI = secLat / (6 * nu3) * (nu / rho + 2 * tanLat2);
			XII = secLat / (120 * nu5) * (5 + 28 * tanLat2 + 24 * tanLat4);
			XIIA = secLat / (5040 * nu7) * (61 + 662 * tanLat2 + 1320 * tanLat4 + 720 * tanLat6);

			// E is the easting offset in the system's unit. With E = 0 the result is the footpoint
			// latitude on the central meridian.
			E = planeCoord.X - falseEast;
			E2 = E * E;
			E3 = E2 * E;
			E4 = E2 * E2;
			E5 = E3 * E2;
			E6 = E4 * E2;
			E7 = E5 * E2;

			Lat = Lat - VII * E2 + VIII * E4 - IX * E6;
			Lon = centralMeridian + X * E - XI * E3 + XII * E5 - XIIA * E7;
			geodeticCoord.Latitude=Lat;
			geodeticCoord.Longitude=Lon;} catch 
				 {
				 MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}

		}

		/// <summary>
		/// Plane to geodetic through the conformal sphere, with no iteration. The offsets are
		/// scaled to dimensionless values, the ellipsoidal terms are removed, the spherical problem
		/// is solved, and the conformal latitude is then mapped to the geodetic latitude.
		/// </summary>
		public void ProjPlaneToGeodetic_TM_DirectProjection(PLANE_COORD planeCoord, ProjectedCoordinateSystem projCS, ref GEODETIC_COORD geodeticCoord)
		{
			try
			{
			double falseNorth, falseEast, centralMeridian, latitudeOfOrigin, scaleFactor;
			double inverseFlattening, semiMajorAxis;
			double rectifyingRadius; // meridian arc divided by (pi/2) - see Coordinate Systems, P. L. Lee (5-7)
			double conformalLatitude; // see Coordinate Systems, P.L.Lee (5-12), also (3-20)
			double n; // the flattening parameter n
			double e2; // the first eccentricity squared
			double n2, n3, n4; // the flattening parameter n squared, cubed, to the 4th power
			double alpha1, alpha2, alpha3, alpha4;
			double to1, to2, to3, to4;
			double Lon, x, y, E, N, X, Y;
 
			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			centralMeridian = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.CENTRAL_MERIDIAN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfOrigin = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_ORIGIN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis * 1 / projCS._Unit.UnitValue;
			// compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;
			e2 = n * (2 - n);
			n = n / (2 - n);
			// These are powers of the third flattening; both series in this method keep terms up
			// to n⁴.
			n2=Math.Pow(n,2);
			n3=Math.Pow(n,3);
			n4=Math.Pow(n,4);

			// rectifying radius, see P.L.Lee (5-8c)
			rectifyingRadius=semiMajorAxis/(1+n)*(1+n2/4+n4/64);

			// alpha is the rectifying latitude to Gauss-Geodetic
			// conformal latitude
			alpha1=n/2-2*n2/3+37*n3/96-n4/360;
			// The alpha terms are subtracted term by term to go from plane values to the conformal
			// sphere. For WGS 84 the rectifying radius is about 6367449.146 m and alpha1 ≈
			// 0.000838.
			alpha2=n2/48+n3/15-437*n4/1440;
			alpha3=17*n3/480-37*n4/840;
			alpha4=4397*n4/161280;

			// conformal latitude to geodetic latitude coefficients
			to1=e2+Math.Pow(e2,2)+Math.Pow(e2,3)+Math.Pow(e2,4);
			// to1 to to4 form a series in even powers of the sine of the conformal latitude. The
			// series turns the conformal latitude back into the geodetic latitude.
			to2=-(7*Math.Pow(e2,2)+17*Math.Pow(e2,3)+30*Math.Pow(e2,4))/6;
			to3=(224*Math.Pow(e2,3)+889*Math.Pow(e2,4))/120;
			to4=-(4279*Math.Pow(e2,4))/1260;

			// return coordinates relative to false origin; the northing counts from the latitude
			// of origin, whose meridian arc (rectifying radius times rectifying latitude) is added
			x = planeCoord.X  - falseEast;
			// y adds back the scaled rectifying arc of latitudeOfOrigin, so it is counted from the
			// equator. With latitudeOfOrigin = 0 every term of the bracket vanishes and y = Y −
			// falseNorth.
			y = planeCoord.Y - falseNorth + scaleFactor * rectifyingRadius * (latitudeOfOrigin - (3 * n / 2 - 9 * n3 / 16) * Math.Sin(2 * latitudeOfOrigin)
				+ (15 * n2 / 16 - 15 * n4 / 32) * Math.Sin(4 * latitudeOfOrigin) - 35 * n3 / 48 * Math.Sin(6 * latitudeOfOrigin) + 315 * n4 / 512 * Math.Sin(8 * latitudeOfOrigin));

			// compute (E,N) from (x,y) and central scale factor
			N=y/(scaleFactor*rectifyingRadius);
			E=x/(scaleFactor*rectifyingRadius);

			// compute (u,v) from (N,E) see P.L.Lee (7-15a,7-15b)
			Y = N-alpha1*Math.Sin(2*N)*Math.Cosh(2*E)
				-alpha2*Math.Sin(4*N)*Math.Cosh(4*E)
				-alpha3*Math.Sin(6*N)*Math.Cosh(6*E)
				-alpha4*Math.Sin(8*N)*Math.Cosh(8*E);

			// Y and X are the latitude and the isometric-type longitude on the conformal sphere,
			// the same pair the forward method starts from.
			X = E-alpha1*Math.Cos(2*N)*Math.Sinh(2*E)
				-alpha2*Math.Cos(4*N)*Math.Sinh(4*E)
				-alpha3*Math.Cos(6*N)*Math.Sinh(6*E)
				-alpha4*Math.Cos(8*N)*Math.Sinh(8*E);

			// compute geographic longitude and conformal latitude P.L.Lee (7-12b,7-12,b)
			Lon = Math.Atan(Math.Sinh(X) / Math.Cos(Y));
			// On the central meridian X = 0 and cosh 0 = 1, so the conformal latitude equals Y.
			conformalLatitude = Math.Asin(Math.Sin(Y) / Math.Cosh(X));

			geodeticCoord.Longitude =centralMeridian + Lon ;

			//Conformal Latitude to Geodetic Latitude, see P. L. Lee (5-17)
			geodeticCoord.Latitude= conformalLatitude+Math.Sin(conformalLatitude)*Math.Cos(conformalLatitude)*(to1+to2*Math.Pow(Math.Sin(conformalLatitude),2)+to3*Math.Pow(Math.Sin(conformalLatitude),4)+to4*Math.Pow(Math.Sin(conformalLatitude),6));
			}
			catch
			{MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}

		}

		/// <summary>
		/// Geodetic to plane through the conformal sphere, the counterpart of
		/// ProjPlaneToGeodetic_TM_DirectProjection. It uses series in n up to n⁴ instead of the
		/// longitude power series of ProjGeodeticToPlane_TM.
		/// </summary>
		public void ProjGeodeticToPlane_TM_DirectProjection(GEODETIC_COORD geodCoord, ProjectedCoordinateSystem projCS, ref PLANE_COORD planeCoord)
		{
			try
			{
			double falseNorth, falseEast, centralMeridian, latitudeOfOrigin, scaleFactor;
			double inverseFlattening, semiMajorAxis;
			double rectifyingRadius; // meridian arc divided by (pi/2) - see Coordinate Systems, P. L. Lee (5-7)
			double conformalLatitude; // see Coordinate Systems, P.L.Lee (5-12), also (3-20)
			double n; // the flattening parameter n
			double e2; // the first eccentricity squared
			double n2, n3, n4; // the flattening parameter n squared, cubed, to the 4th power
			double Alfa1, Alfa2, Alfa3, Alfa4;
			double a1, a2, a3, a4;
			double dLon, E, N, X, Y;
 
			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			centralMeridian = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.CENTRAL_MERIDIAN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfOrigin = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_ORIGIN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis * 1 / projCS._Unit.UnitValue;
			/* compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;
			e2 = n * (2 - n);
			n = n / (2 - n);
			n2=Math.Pow(n,2);
			n3=Math.Pow(n,3);
			n4=Math.Pow(n,4);

			// rectifying radius, see P.L.Lee (5-8c)
			rectifyingRadius=semiMajorAxis/(1+n)*(1+n2/4+n4/64);

			// alpha is the Gauss-Geodetic to rectifying latitude
			Alfa1=n/2-2*n2/3+5*n3/16+41*n4/180;
			// These coefficients are added to go from the conformal sphere to the plane. For WGS
			// 84 Alfa1 ≈ 0.000838, like alpha1 in the inverse; the two sets first differ in their
			// n³ terms.
			Alfa2=13*n2/48-3*n3/5+557*n4/1440;
			Alfa3=61*n3/240-103*n4/140;
			Alfa4=49561*n4/161280;

			// geodetic latitude to conformal latitude coefficients
			a1=e2;
			// a1 to a4 give the geodetic latitude minus the conformal latitude as a series in the
			// sine squared. Because sin·cos is zero at the equator and at the poles, the two
			// latitudes coincide there.
			a2=(5*Math.Pow(e2,2)-Math.Pow(e2,3))/6;
			a3=(104*Math.Pow(e2,3)-45*Math.Pow(e2,4))/120;
			a4=1237*Math.Pow(e2,4)/1260;

			// dLon is taken from the central meridian as read, with no prime meridian offset.
			dLon = geodCoord.Longitude - centralMeridian;

			// conformal latitude, see P.L.Lee (5-11a), (7-13)
			conformalLatitude = geodCoord.Latitude - Math.Sin(geodCoord.Latitude) * Math.Cos(geodCoord.Latitude) * (a1 + a2 * Math.Pow(Math.Sin(geodCoord.Latitude), 2) + a3 * Math.Pow(Math.Sin(geodCoord.Latitude), 4) + a4 * Math.Pow(Math.Sin(geodCoord.Latitude), 6));

			// compute (u,v) from geodetic longitude and conformal latitude - see P.L.Lee (7-12a,b)
			Y = Math.Atan(Math.Tan(conformalLatitude)/Math.Cos(dLon));
			// X is atanh(cos χ · sin dLon) written as half a logarithm. It grows without bound as
			// that product approaches 1, which on the equator happens at 90 degrees from the
			// central meridian.
			X = 0.5*Math.Log((1+Math.Cos(conformalLatitude)*Math.Sin(dLon))
				/(1-Math.Cos(conformalLatitude)*Math.Sin(dLon)));

			//compute (N,E) from (u,v) - see P.L. Lee (7-15a,7-15b)
			N = Y+Alfa1*Math.Sin(2*Y)*Math.Cosh(2*X)+Alfa2*Math.Sin(4*Y)*Math.Cosh(4*X)+
				Alfa3*Math.Sin(6*Y)*Math.Cosh(6*X)+Alfa4*Math.Sin(8*Y)*Math.Cosh(8*X);

			E = X+Alfa1*Math.Cos(2*Y)*Math.Sinh(2*X)+Alfa2*Math.Cos(4*Y)*Math.Sinh(4*X)+
				Alfa3*Math.Cos(6*Y)*Math.Sinh(6*X)+Alfa4*Math.Cos(8*Y)*Math.Sinh(8*X);

			// The northing counts from the latitude of origin: its rectifying latitude is taken off N.
			N = N - (latitudeOfOrigin - (3 * n / 2 - 9 * n3 / 16) * Math.Sin(2 * latitudeOfOrigin) + (15 * n2 / 16 - 15 * n4 / 32) * Math.Sin(4 * latitudeOfOrigin)
				- 35 * n3 / 48 * Math.Sin(6 * latitudeOfOrigin) + 315 * n4 / 512 * Math.Sin(8 * latitudeOfOrigin));

			// compute plane coordinates, including scale factors and false origin P.L.Lee (5-22)
			planeCoord.Y =falseNorth + scaleFactor*rectifyingRadius*N;
			// Worked case: with latitudeOfOrigin = 0, a point at latitude 0 on the central
			// meridian gives χ = 0, Y = X = 0 and N = E = 0, so the output is exactly (falseEast,
			// falseNorth).
			planeCoord.X = falseEast + scaleFactor*rectifyingRadius*E;}
			catch 
				
			{MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}
		/// <summary>
		/// Plane to geodetic by fixed polynomials around one grid origin, with the result in
		/// radians.
		/// </summary>
		public void ProjPlaneToGeodetic_Swiss(PLANE_COORD planeCoord, ProjectedCoordinateSystem projCS, ref GEODETIC_COORD geodeticCoord)
		{
			// planeCoord.Y is treated as the east–west value near 600000 and planeCoord.X as the
			// north–south value near 200000, the reverse of the TM methods. Both offsets are
			// divided by one million.
			double X = ((planeCoord.Y -600000) / 1000000);
			double Y = ((planeCoord.X -200000) / 1000000);
			// The polynomials give longitude and latitude in units of 10000 arcseconds. At X = Y =
			// 0 they give 2.6779094 and 16.9023892.
			double LongitudeInSeconds = 2.6779094 +  4.728982 * X 
				+ 0.791484 * X * Y 
				+ 0.1306 * X * Math.Pow(Y,2) 
				- 0.0436 * Math.Pow(X,3);
			double LatitudeInSeconds = 16.9023892 
				+ 3.238272 * Y
				- 0.270978 * Math.Pow(X,2)
				- 0.002528 * Math.Pow(Y,2)
				- 0.0447 * Math.Pow(X,2) * Y
				- 0.0140 * Math.Pow(Y,3);
			// Multiplying by 100/36 (10000/3600) converts to degrees, e.g. 16.9023892 becomes
			// 46.95108, and π/180 then converts to radians.
			double Longitude = LongitudeInSeconds * 100 / 36 * (Math.PI / 180);
			double Latitude = LatitudeInSeconds * 100 / 36 * (Math.PI / 180);
			// output from degrees in seconds to Radians
			geodeticCoord.Longitude = Longitude;
			geodeticCoord.Latitude = Latitude;
		}

		/// <summary>
		/// Geodetic radians to plane coordinates by fixed polynomials; this is the counterpart of
		/// ProjPlaneToGeodetic_Swiss and uses the same axis roles.
		/// </summary>
		public void ProjGeodeticToPlane_Swiss(GEODETIC_COORD geodCoord, ProjectedCoordinateSystem projCS, ref PLANE_COORD planeCoord)
		{
			// The radian inputs are converted to arcseconds, offset by 169028.66 and 26782.5 and
			// divided by 10000, so X follows latitude and Y follows longitude.
			double LatitudeInSeconds = geodCoord.Latitude * (180 / Math.PI) * 3600;
			double LongitudeInSeconds = geodCoord.Longitude * (180 / Math.PI) * 3600;
			double X = (LatitudeInSeconds - 169028.66)/10000;
			double Y = (LongitudeInSeconds - 26782.5)/10000;
			// The value named northing depends mainly on Y, the longitude term, and is written to
			// planeCoord.Y; easting depends on latitude and goes to planeCoord.X. At X = Y = 0 the
			// output is Y = 600072.37 and X = 200147.07.
			double northing = 600072.37 +  211455.93 * Y
				- 10938.51 * Y * X
				- 0.36 * Y * Math.Pow(X,2)
				- 44.54 * Math.Pow(Y,3);
			double easting = 200147.07
				+ 308807.95 * X
				+ 3745.25 * Math.Pow(Y,2)
				+ 76.63 * Math.Pow(X,2)
				- 194.56 * Math.Pow(Y,2) * X
				+ 119.79 * Math.Pow(X,3);
			planeCoord.Y = northing;
			planeCoord.X = easting;
		}

		/// <summary>
		/// Lambert Conformal Conic with two standard parallels, plane to geodetic. Longitude is
		/// computed in closed form and latitude by fixed-point iteration.
		/// </summary>
		public void ProjPlaneToGeodetic_LambertConformalConic(PLANE_COORD planeCoord, ProjectedCoordinateSystem projCS, ref GEODETIC_COORD geodeticCoord)
		{
			try {
			double falseNorth, falseEast, centralMeridian, latitudeOfOrigin,firstStandardParallel, secondStandardParallel;
			double inverseFlattening, semiMajorAxis;
			double E, N;
			double Lat,Lon, eccentricity, eccentricitySquared;
			double Eo, tPrime;
			double m1, m2, t1, t2, tO, rho, rO;
			double n;

			// This is the same "Foot" override as in ProjGeodeticToPlane_TM, applied before the
			// linear parameters are divided by the unit value.
			string unit = projCS._Unit.Name;
			if (unit == "Foot") projCS._Unit.UnitValue = 0.3048006096012192;
			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			centralMeridian = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.CENTRAL_MERIDIAN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfOrigin = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_ORIGIN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;

			// Both standard parallels are needed. The cone constant below divides by the
			// difference of their log t values, so the two parallels must differ.
			firstStandardParallel = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.STANDARD_PARALLEL_1;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			secondStandardParallel = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.STANDARD_PARALLEL_2;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening ;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis * (1 / projCS._Unit.UnitValue);

			// compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;

			// n starts as the flattening and is reused: it becomes the third flattening next and
			// then the cone constant, which is the value every later line uses.
			eccentricitySquared = n * (2 - n);
			eccentricity = Math.Sqrt(n * (2 - n));
			n = n / (2 - n);
			// m and t are functions of a latitude. t equals 1 at the equator and falls as latitude
			// rises toward the north pole.
			m1 = Math.Cos(firstStandardParallel) / Math.Pow((1 - eccentricitySquared * Math.Pow(Math.Sin(firstStandardParallel),2)), 0.5);
			m2 = Math.Cos(secondStandardParallel) / Math.Pow((1 - eccentricitySquared * Math.Pow(Math.Sin(secondStandardParallel),2)), 0.5);
			t1 = Math.Tan(Math.PI / 4 - firstStandardParallel / 2) / Math.Pow((1 - eccentricity * Math.Sin(firstStandardParallel)) / (1 + eccentricity * Math.Sin(firstStandardParallel)),eccentricity / 2);
			t2 = Math.Tan(Math.PI / 4 - secondStandardParallel / 2) / Math.Pow((1 - eccentricity * Math.Sin(secondStandardParallel))/ (1 + eccentricity * Math.Sin(secondStandardParallel)),eccentricity / 2);
			// This n is the cone constant, the ratio of the difference of log m to the difference
			// of log t over the two standard parallels.
			n = (Math.Log(m1) - Math.Log(m2)) / (Math.Log(t1) - Math.Log(t2));
			// rho holds the mapping constant m1/(n·t1^n), and rO is the radius of the parallel
			// through the latitude of origin, in the system's unit.
			rho = m1 / (n * Math.Pow(t1,n));
			tO = Math.Tan(Math.PI / 4 - latitudeOfOrigin / 2) / Math.Pow((1 - eccentricity * Math.Sin(latitudeOfOrigin)) / (1 + eccentricity * Math.Sin(latitudeOfOrigin)),eccentricity / 2);
			rO = semiMajorAxis * rho * Math.Pow(tO,n);

			E=planeCoord.X-falseEast;
			N=planeCoord.Y-falseNorth;
			// Eo is the radius of the point's parallel measured from the cone apex. The two sign
			// checks give it the sign of n, so cones with negative n are handled too.
			Eo=Math.Sqrt(Math.Pow(E,2)+Math.Pow((rO-N),2));
			if ((Eo > 0) && (n < 0)) Eo = - (Eo);
			if ((Eo < 0) && (n > 0)) Eo = - (Eo);
			// tPrime inverts the radius relation r = a·rho·t^n for the point's t.
			tPrime=Math.Pow((Eo/(semiMajorAxis*rho)),(1/n));
			double temp = ((planeCoord.X - falseEast) / (rO - (planeCoord.Y - falseNorth)));
			if (temp > Math.PI/2) 
				Lon = Math.PI / 2 - Math.Atan((planeCoord.X-falseEast)/(rO-(planeCoord.Y-falseNorth)));
			else 
				Lon = Math.Atan((planeCoord.X-falseEast)/(rO-(planeCoord.Y-falseNorth)));
			// Dividing the cone angle by n gives the longitude offset from the central meridian.
			// Neither LCC method adds a prime meridian offset.
			Lon = Lon / n + centralMeridian;
			
			// Setting temp1 to 0 makes the loop run unless the first guess already lies within
			// 1e-6 of 0.
			double temp1 = 0.0;
			Lat = 0.0;

			// The first guess ignores eccentricity. Each loop pass reapplies the eccentricity
			// factor at the previous latitude, and the loop stops when two successive values
			// differ by at most 1e-6 radians.
			Lat = Math.PI / 2 - 2 * Math.Atan(tPrime);

			while ((Math.Abs(Lat - temp1)) >  0.000001) {
				temp1 = Lat;
				Lat=(Math.PI / 2 - 2 * Math.Atan(tPrime*Math.Pow((1-eccentricity*Math.Sin(temp1))/(1+eccentricity*Math.Sin(temp1)),eccentricity/2)));
			} 
			geodeticCoord.Latitude=Lat;
			geodeticCoord.Longitude=Lon;}
			catch
			{MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}

		/// <summary>
		/// Lambert Conformal Conic with two standard parallels, geodetic to plane, in closed form.
		/// </summary>
		public void ProjGeodeticToPlane_LambertConformalConic(GEODETIC_COORD geodCoord, ProjectedCoordinateSystem projCS, ref PLANE_COORD planeCoord)
		{
			try
			{
			double falseNorth, falseEast, centralMeridian, latitudeOfOrigin,firstStandardParallel, secondStandardParallel;
			double inverseFlattening, semiMajorAxis;
			double E, N;
			double Lon,eccentricity, eccentricitySquared;
			double Eo;
			double m1, m2, t1, t2, tO, rho, rO, t;
			double n;
			
			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue * 1 / projCS._Unit.UnitValue;
			centralMeridian = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.CENTRAL_MERIDIAN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfOrigin = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_ORIGIN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			firstStandardParallel = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.STANDARD_PARALLEL_1;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			secondStandardParallel = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.STANDARD_PARALLEL_2;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening ;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis / projCS._Unit.UnitValue;

			// compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;

			eccentricitySquared = n * (2 - n);
			eccentricity = Math.Sqrt(n * (2 - n));
			n = n / (2 - n);
			m1 = Math.Cos(firstStandardParallel) / Math.Pow((1 - eccentricitySquared * Math.Pow(Math.Sin(firstStandardParallel),2)), 0.5);
			m2 = Math.Cos(secondStandardParallel) / Math.Pow((1 - eccentricitySquared * Math.Pow(Math.Sin(secondStandardParallel),2)), 0.5);
			// t is evaluated for the point itself, next to the same constants the inverse builds.
			t = Math.Tan(Math.PI / 4 - geodCoord.Latitude / 2) / Math.Pow((1 - eccentricity * Math.Sin(geodCoord.Latitude)) / (1 + eccentricity * Math.Sin(geodCoord.Latitude)),eccentricity / 2);
			t1 = Math.Tan(Math.PI / 4 - firstStandardParallel / 2) / Math.Pow((1 - eccentricity * Math.Sin(firstStandardParallel)) / (1 + eccentricity * Math.Sin(firstStandardParallel)),eccentricity / 2);
			t2 = Math.Tan(Math.PI / 4 - secondStandardParallel / 2) / Math.Pow((1 - eccentricity * Math.Sin(secondStandardParallel))/ (1 + eccentricity * Math.Sin(secondStandardParallel)),eccentricity / 2);
			tO= Math.Tan(Math.PI / 4 - latitudeOfOrigin / 2) / Math.Pow((1 - eccentricity * Math.Sin(latitudeOfOrigin))/ (1 + eccentricity * Math.Sin(latitudeOfOrigin)),eccentricity / 2);
			n = (Math.Log(m1) - Math.Log(m2)) / (Math.Log(t1) - Math.Log(t2));
			rho = m1 / (n * Math.Pow(t1,n));
			// The names are reused: E holds the radius of the point's parallel and N holds the
			// radius for the latitude of origin, both as a·rho·t^n.
			E = semiMajorAxis * rho * Math.Pow(t,n);
			N = semiMajorAxis * rho * Math.Pow(tO,n);
			// Lon holds the cone angle n·(longitude − centralMeridian), not a longitude.
			Lon = n * (geodCoord.Longitude - centralMeridian);
			// Eo ends up as the easting and rO as the northing. On the central meridian the angle
			// is 0, so the easting equals falseEast and the northing is falseNorth + N − E, which
			// is falseNorth at the latitude of origin.
			Eo = falseEast + E * Math.Sin(Lon);
			rO = falseNorth + N - E * Math.Cos(Lon);

			planeCoord.X = Eo;
			planeCoord.Y = rO;}
			catch
			{MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}

		/// <summary>
		/// Krovak, plane to geodetic. The method undoes the axis rotation and scaling, solves on
		/// the cone, rotates back from the oblique sphere through the azimuth, and then iterates
		/// for the ellipsoid latitude.
		/// </summary>
		public void ProjPlaneToGeodetic_KrovakObliqueConformalConic(PLANE_COORD planeCoord, ProjectedCoordinateSystem projCS, ref GEODETIC_COORD geodeticCoord)
		{ 
			try {
			double falseNorth, falseEast, pseudoStandardParallel, scaleFactor, azimuth, xYPlaneRotation, primeMeridianCentralMeridian;
			double longitudeOfCenter, latitudeOfCenter;
			double xScale,yScale;
			double inverseFlattening, semiMajorAxis, lat;
			double eccentricity, eccentricitySquared;
			double n, R, R1, Q, centerLatitudeFunction1, centerLatitudeFunction2, W;
			double U, V, T, aa, psc, detV;
 
			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue / projCS._Unit.UnitValue;
			// The method reads ten parameters from the list plus the prime meridian. X_SCALE,
			// Y_SCALE and XY_PLANE_ROTATION control the final flip and rotation of the axes.
			pseudoStandardParallel = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.PSEUDO_STANDARD_PARALLEL_1;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;
			azimuth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.AZIMUTH;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			longitudeOfCenter = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LONGITUDE_OF_CENTER;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfCenter = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_CENTER;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;

			xScale = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.X_SCALE;}).ParameterValue;
			yScale = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.Y_SCALE;}).ParameterValue;
			xYPlaneRotation = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.XY_PLANE_ROTATION;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;

			primeMeridianCentralMeridian = projCS.GeoCS._Primem.CentralMeridian * projCS.GeoCS._Unit.UnitValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis / projCS._Unit.UnitValue;

			/* compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;
			eccentricitySquared = n * (2 - n);
			eccentricity = Math.Sqrt(n * (2 - n));
			n = n / (2 - n);
			// The prime meridian offset is added to the centre longitude, matching the forward
			// method.
			longitudeOfCenter = longitudeOfCenter + primeMeridianCentralMeridian;
			// R is the radius of the conformal sphere at the centre latitude, R1 is the exponent
			// that maps ellipsoid to sphere, Q is the sphere latitude of the centre, and aa is the
			// constant linking the two latitudes.
			R=semiMajorAxis*Math.Sqrt(1-eccentricitySquared)/(1-eccentricitySquared*Math.Pow(Math.Sin(latitudeOfCenter),2));
			R1=Math.Sqrt(1+(eccentricitySquared*Math.Pow(Math.Cos(latitudeOfCenter),4)/(1-eccentricitySquared)));
			Q=Math.Asin(Math.Sin(latitudeOfCenter)/R1);

			aa=Math.Tan(Math.PI/4+Q/2)*Math.Pow((1+eccentricity*Math.Sin(latitudeOfCenter))/(1-eccentricity*Math.Sin(latitudeOfCenter)),R1*eccentricity/2)/Math.Pow(Math.Tan(Math.PI/4+latitudeOfCenter/2),R1);
			// n is reused as the sine of the pseudo standard parallel, which serves as the cone
			// constant. psc is the scaled cone radius of that parallel.
			n = Math.Sin(pseudoStandardParallel);
			psc = scaleFactor * R / Math.Tan(pseudoStandardParallel);
			// This undoes the forward rotation: U is the easting and V the northing before it.
			U = planeCoord.X * xScale * Math.Cos(xYPlaneRotation) + planeCoord.Y * yScale * Math.Sin(xYPlaneRotation);
			V = planeCoord.Y * yScale * Math.Cos(xYPlaneRotation) - planeCoord.X * xScale * Math.Sin(xYPlaneRotation);
			// T is the distance of the unrotated point from the false origin, which is the point's
			// cone radius.
			T=Math.Sqrt(Math.Pow(U - falseEast, 2) + Math.Pow(V - falseNorth, 2));
			detV = (U - falseEast) / (V - falseNorth);

			double temp = 0.0;
			if (detV > Math.PI / 2)
				temp =  Math.PI / 2 - Math.Atan((U - falseEast) / (V - falseNorth));
			else temp = Math.Atan((U - falseEast) / (V - falseNorth));

			// V is reused here for the angle on the cone divided by n, the longitude on the
			// oblique sphere.
			V = temp / Math.Sin(pseudoStandardParallel);

			// W inverts the forward cone radius r = psc·(tan(π/4 + S0/2)/tan(π/4 + S/2))^n and
			// gives the latitude on the oblique sphere.
			W = 2 * (Math.Atan(Math.Pow(psc / T,(1 / n)) * Math.Tan(Math.PI / 4 + pseudoStandardParallel / 2)) - Math.PI / 4);
			// Rotating back through the azimuth gives U, the latitude on the conformal sphere, and
			// centerLatitudeFunction1, the longitude on that sphere.
			U = Math.Asin(Math.Cos(azimuth) * Math.Sin(W) - Math.Sin(azimuth) * Math.Cos(W) * Math.Cos(V));
			centerLatitudeFunction1=Math.Asin(Math.Cos(W) * Math.Sin(V) / Math.Cos(U));

			lat = 0.0;
			// The iteration starts from lat = 0 and applies the eccentricity factor of the
			// previous value. It stops when two values differ by at most 1e-6 radians.
			centerLatitudeFunction2 = 2 * (Math.Atan(Math.Pow(aa,-1/R1) * Math.Pow(Math.Tan(U / 2 + Math.PI / 4),(1 / R1)) * Math.Pow((1 + eccentricity * Math.Sin(lat)) / (1 - eccentricity * Math.Sin(lat)),eccentricity / 2)) - Math.PI/4);
			while (Math.Abs(centerLatitudeFunction2 - lat) > 1e-6) {
				lat = centerLatitudeFunction2;
				centerLatitudeFunction2 = 2 * (Math.Atan(Math.Pow(aa,-1/R1) * Math.Pow(Math.Tan(U / 2 + Math.PI / 4),(1 / R1)) * Math.Pow((1 + eccentricity * Math.Sin(lat)) / (1 - eccentricity * Math.Sin(lat)),eccentricity / 2)) - Math.PI/4);
			}

			geodeticCoord.Latitude = centerLatitudeFunction2;
			
			// The sphere longitude is divided by R1 and subtracted from the centre, mirroring the
			// forward V = R1·(centre − longitude).
			geodeticCoord.Longitude= longitudeOfCenter-centerLatitudeFunction1/R1;}
		catch 

			{MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}

		/// <summary>
		/// Krovak, geodetic to plane. The method maps the ellipsoid to the conformal sphere,
		/// rotates onto the oblique sphere through the azimuth, projects onto the cone, and then
		/// offsets, rotates and scales the axes.
		/// </summary>
		public void ProjGeodeticToPlane_KrovakObliqueConformalConic(GEODETIC_COORD geodCoord, ProjectedCoordinateSystem projCS, ref PLANE_COORD planeCoord)
		{ 
			try {
			double falseNorth, falseEast, pseudoStandardParallel, scaleFactor, azimuth, xYPlaneRotation, primeMeridianCentralMeridian;
			double longitudeOfCenter, latitudeOfCenter;
			double xScale,yScale;
			double inverseFlattening, semiMajorAxis;
			double eccentricity, eccentricitySquared;
			double n, R, R1, Q, W;
			double U, V, S, D, T, aa, psc;
 
			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue / projCS._Unit.UnitValue;
			pseudoStandardParallel = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.PSEUDO_STANDARD_PARALLEL_1;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;
			azimuth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.AZIMUTH;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			longitudeOfCenter = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LONGITUDE_OF_CENTER;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfCenter = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_CENTER;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;

			xScale = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.X_SCALE;}).ParameterValue;
			yScale = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.Y_SCALE;}).ParameterValue;
			xYPlaneRotation = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.XY_PLANE_ROTATION;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;

			primeMeridianCentralMeridian = projCS.GeoCS._Primem.CentralMeridian * projCS.GeoCS._Unit.UnitValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis / projCS._Unit.UnitValue;

			/* compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;
			eccentricitySquared = n * (2 - n);
			eccentricity = Math.Sqrt(n * (2 - n));
			n = n / (2 - n);
			// The same prime meridian offset as in the inverse.
			longitudeOfCenter = longitudeOfCenter + primeMeridianCentralMeridian;

			R=semiMajorAxis*Math.Sqrt(1-eccentricitySquared)/(1-eccentricitySquared*Math.Pow(Math.Sin(latitudeOfCenter),2));
			R1=Math.Sqrt(1+(eccentricitySquared*Math.Pow(Math.Cos(latitudeOfCenter),4)/(1-eccentricitySquared)));
			Q=Math.Asin(Math.Sin(latitudeOfCenter)/R1);

			aa=Math.Tan(Math.PI/4+Q/2)*Math.Pow((1+eccentricity*Math.Sin(latitudeOfCenter))/(1-eccentricity*Math.Sin(latitudeOfCenter)),R1*eccentricity/2)/Math.Pow(Math.Tan(Math.PI/4+latitudeOfCenter/2),R1);
			n = Math.Sin(pseudoStandardParallel);
			psc = scaleFactor * R / Math.Tan(pseudoStandardParallel);

			// conformal latitude and longitude on the conformal sphere
			U = 2 * (Math.Atan(aa * Math.Pow(Math.Tan(geodCoord.Latitude / 2 + Math.PI / 4), R1) / Math.Pow((1 + eccentricity * Math.Sin(geodCoord.Latitude)) / (1 - eccentricity * Math.Sin(geodCoord.Latitude)), eccentricity * R1 / 2)) - Math.PI / 4);
			// V grows westward: a point east of the centre longitude gets a negative V.
			V = R1 * (longitudeOfCenter - geodCoord.Longitude);

			// S and D are the latitude and longitude on the oblique sphere. T is the cone radius
			// and W the cone angle n·D.
			S = Math.Asin(Math.Cos(azimuth) * Math.Sin(U) + Math.Sin(azimuth) * Math.Cos(U) * Math.Cos(V));
			D = Math.Asin(Math.Cos(U) * Math.Sin(V) / Math.Cos(S));
			T = psc * Math.Pow(Math.Tan(Math.PI / 4 + pseudoStandardParallel / 2),n) / Math.Pow(Math.Tan(S / 2 + Math.PI / 4),n);
			W = n * D;

			// U and V are reused as the northing and easting before rotation, both offset by the
			// false origin. The rotation and the axis scales then produce the output X and Y.
			U = falseNorth+ T * Math.Cos(W);
			V = falseEast + T * Math.Sin(W);
			planeCoord.X = (V * Math.Cos(xYPlaneRotation) - U * Math.Sin(xYPlaneRotation)) * xScale;
			planeCoord.Y = (V * Math.Sin(xYPlaneRotation) + U * Math.Cos(xYPlaneRotation)) * yScale;}
		catch 
		 {MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}

		/// <summary>
		/// Hotine oblique Mercator, plane to geodetic. The plane offsets are rotated into skew axes
		/// and mapped to a conformal latitude, which a closed series then converts to the geodetic
		/// latitude without iteration.
		/// </summary>
		public void ProjPlaneToGeodetic_HotineObliqueConformalConic(PLANE_COORD planeCoord, ProjectedCoordinateSystem projCS, ref GEODETIC_COORD geodeticCoord)
		{
			try
			{
			double falseNorth, falseEast, scaleFactor, azimuth, rectifiedGridAngle, primeMeridianCentralMeridian;
			double longitudeOfCenter, latitudeOfCenter;
			double inverseFlattening, semiMajorAxis, lat, lon;
			double eccentricity, eccentricitySquared;
			double B, E, G, H, t0, gamma0, si, singamma, cosgamma, coslon, temp, vc, wc;
			double rho0, rho, theta;
			double n;
			
 
			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue / projCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;
			azimuth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.AZIMUTH;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			longitudeOfCenter = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LONGITUDE_OF_CENTER;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfCenter = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_CENTER;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			// The rectified grid angle rotates between the skew axes and the plane axes, and it is
			// converted to radians like the azimuth.
			rectifiedGridAngle = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.RECTIFIED_GRID_ANGLE;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;

			primeMeridianCentralMeridian = projCS.GeoCS._Primem.CentralMeridian * projCS.GeoCS._Unit.UnitValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis / projCS._Unit.UnitValue;
			/* compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;
			eccentricitySquared = n * (2 - n);
			eccentricity = Math.Sqrt(n * (2 - n));
			n = n / (2 - n);
			longitudeOfCenter = longitudeOfCenter + primeMeridianCentralMeridian;
			// B, E, t0 and G are the constants at the projection centre, and E already includes
			// the scale factor.
			B = Math.Sqrt(1 + eccentricitySquared * Math.Pow(Math.Cos(latitudeOfCenter),4) / (1 - eccentricitySquared));
			E = semiMajorAxis * B *  scaleFactor * Math.Sqrt(1 - eccentricitySquared) / (1 - eccentricitySquared * Math.Pow(Math.Sin(latitudeOfCenter),2));
			t0 = Math.Tan(Math.PI / 4 - latitudeOfCenter / 2) / Math.Pow((1 - eccentricity * Math.Sin(latitudeOfCenter)) / (1 + eccentricity * Math.Sin(latitudeOfCenter)),(eccentricity / 2));
			G = B * Math.Sqrt(1 - eccentricitySquared) / (Math.Cos(latitudeOfCenter) * Math.Sqrt(1 - eccentricitySquared * Math.Pow(Math.Sin(latitudeOfCenter),2)));
			// When G < 1, setting H = 1 makes the square root below zero instead of the root of a
			// negative number.
			if (G < 1) H = 1;
			else H = G * G;
			
			// singamma, rho0, si and temp hold centre constants. rho0 = singamma·t0^B, si =
			// (singamma − 1/singamma)/2, and temp is the reference longitude for all longitude
			// differences below.
			singamma = G + Math.Sqrt(H - 1) * Math.Sign(latitudeOfCenter);
			rho0 = singamma * Math.Pow(t0, B);
			si = (singamma - 1 / singamma) / 2;
			gamma0 = Math.Asin(Math.Sin(azimuth) / G);
			temp = longitudeOfCenter - Math.Asin(si * Math.Tan(gamma0)) / B;

			// if azimuth = 90 then 
			if (azimuth == Math.PI / 2)
				theta = E * (longitudeOfCenter - temp);
			else
				theta = E / B * Math.Atan(Math.Sqrt(Math.Pow(G, 2) - 1) / Math.Cos(azimuth)) * Math.Sign(latitudeOfCenter);

			// vc and wc rotate the false-origin offsets back into skew axes. wc also adds
			// |theta|·sign(latitudeOfCenter), so it is counted from the skew origin rather than
			// from the centre.
			vc = (planeCoord.X - falseEast) * Math.Cos(rectifiedGridAngle) - (planeCoord.Y - falseNorth) * Math.Sin(rectifiedGridAngle);
			wc = (planeCoord.Y - falseNorth) * Math.Cos(rectifiedGridAngle) + (planeCoord.X - falseEast) * Math.Sin(rectifiedGridAngle) + Math.Abs(theta) * Math.Sign(latitudeOfCenter);

			// rho, si, singamma and coslon are reused as intermediate quantities of the inverse;
			// singamma finally holds the value that fixes t' below.
			rho = Math.Exp(-(B * vc / E));
			si = (rho - 1 / rho) / 2;
			singamma = (rho + 1 / rho) / 2;
			coslon = Math.Sin(B * wc / E);
			singamma = (coslon * Math.Cos(gamma0) + si * Math.Sin(gamma0)) / singamma;
			// theta is reused for t' = (rho0 / sqrt((1 + singamma)/(1 − singamma)))^(1/B).
			theta = Math.Pow((rho0 / Math.Sqrt((1 + singamma) / (1 - singamma))),1 / B);
			
			// lat is the conformal latitude π/2 − 2·atan t'. The series in even powers of
			// eccentricity converts it to the geodetic latitude, which is stored in the variable
			// named cosgamma.
			lat = Math.PI / 2 - 2 * Math.Atan(theta);
			cosgamma = lat + Math.Sin(2 * lat) * (Math.Pow(eccentricity, 2) / 2 + 5 * Math.Pow(eccentricity, 4) / 24 + Math.Pow(eccentricity, 6) / 12 + 13 * Math.Pow(eccentricity, 8)/360) + Math.Sin(4 * lat) * (7 * Math.Pow(eccentricity, 4) / 48 + 29 * Math.Pow(eccentricity, 6) / 240 + 811*Math.Pow(eccentricity, 8) / 11520) + Math.Sin(6 * lat) * (7 * Math.Pow(eccentricity, 6) / 120 + 81 * Math.Pow(eccentricity, 8) / 1120) + Math.Sin(8 * lat) * (4279 * Math.Pow(eccentricity, 8) / 161280);

			// Longitude is temp minus the skew longitude divided by B. The prime meridian offset
			// already sits inside temp through longitudeOfCenter.
			lon = temp - Math.Atan((si * Math.Cos(gamma0) - coslon * Math.Sin(gamma0)) / Math.Cos(B * wc / E)) / B;

			geodeticCoord.Latitude = cosgamma;
			geodeticCoord.Longitude = lon ;}
				
					catch
				{MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}


		/// <summary>
		/// Hotine oblique Mercator, geodetic to plane, using the same centre constants as the
		/// inverse.
		/// </summary>
		public void ProjGeodeticToPlane_HotineObliqueConformalConic(GEODETIC_COORD geodCoord, ProjectedCoordinateSystem projCS, ref PLANE_COORD planeCoord)
		{ 
			try
			{
			double falseNorth, falseEast, scaleFactor, azimuth, rectifiedGridAngle, primeMeridianCentralMeridian;
			double longitudeOfCenter, latitudeOfCenter;
			double inverseFlattening, semiMajorAxis;
			double eccentricity, eccentricitySquared;
			double B, E, G, H, t0, gamma0, Q, si, singamma, coslon, singc, tempvc, vc, wc;
			double rho0, rho, theta, temp;
			double n;
			
 
			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue/ projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue / projCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;
			azimuth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.AZIMUTH;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			longitudeOfCenter = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LONGITUDE_OF_CENTER;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfCenter = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_CENTER;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			rectifiedGridAngle = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.RECTIFIED_GRID_ANGLE;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;

			primeMeridianCentralMeridian = projCS.GeoCS._Primem.CentralMeridian * projCS.GeoCS._Unit.UnitValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis / projCS._Unit.UnitValue;

			/* compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;
			eccentricitySquared = n * (2 - n);
			eccentricity = Math.Sqrt(n * (2 - n));
			n = n / (2 - n);
			longitudeOfCenter = longitudeOfCenter + primeMeridianCentralMeridian;
			B = Math.Sqrt(1 + eccentricitySquared * Math.Pow(Math.Cos(latitudeOfCenter),4) / (1 - eccentricitySquared));
			E = semiMajorAxis * B *  scaleFactor * Math.Sqrt(1 - eccentricitySquared) / (1 - eccentricitySquared * Math.Pow(Math.Sin(latitudeOfCenter),2));
			t0 = Math.Tan(Math.PI / 4 - latitudeOfCenter / 2) / Math.Pow((1 - eccentricity * Math.Sin(latitudeOfCenter)) / (1 + eccentricity * Math.Sin(latitudeOfCenter)),(eccentricity / 2));
			G = B * Math.Sqrt(1 - eccentricitySquared) / (Math.Cos(latitudeOfCenter) * Math.Sqrt(1 - eccentricitySquared * Math.Pow(Math.Sin(latitudeOfCenter),2)));
			if (G < 1) H = 1;
			else H = G * G;
			
			singamma = G + Math.Sqrt(H - 1) * Math.Sign(latitudeOfCenter);
			rho0 = singamma * Math.Pow(t0, B);
			si = (singamma - 1 / singamma) / 2;
			gamma0 = Math.Asin(Math.Sin(azimuth) / G);
			temp = longitudeOfCenter - Math.Asin(si * Math.Tan(gamma0)) / B;

			if (azimuth == Math.PI / 2)
				theta = E * (longitudeOfCenter - temp);
			else
				theta = E / B * Math.Atan(Math.Sqrt(Math.Pow(G, 2) - 1) / Math.Cos(azimuth)) * Math.Sign(latitudeOfCenter);

			// singc first holds t for the point, and it is later reused for the value whose
			// logarithm gives the cross-axis coordinate.
			singc = Math.Tan(Math.PI / 4 - geodCoord.Latitude / 2) / Math.Pow((1 - eccentricity * Math.Sin(geodCoord.Latitude)) / (1 + eccentricity * Math.Sin(geodCoord.Latitude)), eccentricity / 2);
			Q = rho0 / Math.Pow(singc, B);
			si = (Q - 1 / Q) / 2;
			singamma = (Q + 1 / Q) / 2;
			// coslon holds the sine of B times the longitude difference from temp.
			coslon = Math.Sin(B * (geodCoord.Longitude - temp));
			singc = (- coslon * Math.Cos(gamma0) + si * Math.Sin(gamma0)) / singamma;
			// rho holds the coordinate across the skew axis, E·ln((1 − singc)/(1 + singc))/(2B).
			rho = E * Math.Log((1 - singc) / (1 + singc)) / (2 * B);

			// For azimuth exactly π/2, the along-axis value also depends on which side of the
			// centre the point lies, and a point on the centre longitude gets 0. Otherwise
			// |theta|·sign(latitudeOfCenter) is subtracted so the value is counted from the
			// centre.
			if (azimuth == Math.PI / 2)
				if (geodCoord.Longitude == longitudeOfCenter)
					tempvc = 0.0;
				else
					tempvc = E * Math.Atan((si * Math.Cos(gamma0) + coslon * Math.Sin(gamma0)) / Math.Cos(B * (geodCoord.Longitude - temp))) / B - Math.Abs(theta) * Math.Sign(latitudeOfCenter) * Math.Sign(longitudeOfCenter - geodCoord.Longitude);
			else
				tempvc = E * Math.Atan((si * Math.Cos(gamma0) + coslon * Math.Sin(gamma0)) / Math.Cos(B * (geodCoord.Longitude - temp))) / B - Math.Abs(theta) * Math.Sign(latitudeOfCenter);

			// Rotating by the rectified grid angle and adding the false origin gives the easting
			// vc and the northing wc. With an angle of 0 the easting is rho + falseEast.
			vc = rho * Math.Cos(rectifiedGridAngle) + tempvc * Math.Sin(rectifiedGridAngle) + falseEast;
			wc = tempvc * Math.Cos(rectifiedGridAngle) - rho * Math.Sin(rectifiedGridAngle) + falseNorth;
			planeCoord.X = vc;
			planeCoord.Y = wc;}
			catch 

				{MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}

		/// <summary>
		/// Oblique stereographic, plane to geodetic. The method works through the conformal sphere
		/// and finds the latitude by iteration.
		/// </summary>
		public void ProjPlaneToGeodetic_ObliqueAndEquatorialStereographic(PLANE_COORD planeCoord, ProjectedCoordinateSystem projCS, ref GEODETIC_COORD geodeticCoord)
		{ 
			try
			{
			double falseNorth, falseEast, centralMeridian, latitudeOfOrigin, scaleFactor, primeMeridianCentralMeridian;
			double inverseFlattening, semiMajorAxis, lat, lon;
			double eccentricity, eccentricitySquared;
			double n;
			double Rho0, N, R, Bs, S1, S2, w1, sinChi0, cc, w2, Chi;
			double lambda0, g, h, i, j, chi, Lambda;
			double psi, psiI, latPrev;

			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue / projCS._Unit.UnitValue;
			centralMeridian = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.CENTRAL_MERIDIAN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfOrigin = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_ORIGIN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;

			primeMeridianCentralMeridian = projCS.GeoCS._Primem.CentralMeridian * projCS.GeoCS._Unit.UnitValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis / projCS._Unit.UnitValue;

			/* compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;
			eccentricitySquared = n * (2 - n);
			eccentricity = Math.Sqrt(n * (2 - n));
			n = n / (2 - n);

			/* Constant values for our projection; these could be kept. */
			// radii of curvature at the latitude of origin and the radius of the conformal sphere
			Rho0 = semiMajorAxis * (1 - eccentricitySquared) / Math.Pow(1 - eccentricitySquared * Math.Pow(Math.Sin(latitudeOfOrigin), 2), 1.5);
			// N is the prime vertical radius at the origin, and R = sqrt(Rho0·N) is the radius of
			// the conformal sphere.
			N = semiMajorAxis / Math.Sqrt(1 - eccentricitySquared * Math.Pow(Math.Sin(latitudeOfOrigin), 2));
			R = Math.Sqrt(Rho0 * N);
			// Bs is the exponent that stretches ellipsoid longitudes and the isometric function
			// onto the sphere; at the equator it equals 1/sqrt(1 − e2).
			Bs = Math.Sqrt(1 + eccentricitySquared * Math.Pow(Math.Cos(latitudeOfOrigin), 4) / (1 - eccentricitySquared));

			S1 = (1 + Math.Sin(latitudeOfOrigin)) / (1 - Math.Sin(latitudeOfOrigin));
			S2 = (1 - eccentricity * Math.Sin(latitudeOfOrigin)) / (1 + eccentricity * Math.Sin(latitudeOfOrigin));
			w1 = Math.Pow(S1 * Math.Pow(S2, eccentricity), Bs);
			// sinChi0 is a first sphere latitude for the origin. cc is then chosen from it, and w2
			// = cc·w1 gives Chi. For example, w = 1 gives latitude 0 and w = 3 gives asin(0.5) =
			// 30 degrees.
			sinChi0 = (w1 - 1) / (w1 + 1);
			cc = (Bs + Math.Sin(latitudeOfOrigin)) * (1 - sinChi0) / ((Bs - Math.Sin(latitudeOfOrigin)) * (1 + sinChi0));
			w2 = cc * w1;
			Chi = Math.Asin((w2 - 1) / (w2 + 1));
			lambda0 = centralMeridian;

			// g, h, i and j locate the point relative to the sphere's projection centre; combining
			// i and j gives the sphere longitude Lambda.
			g = 2 * R * scaleFactor * Math.Tan(Math.PI / 4 - Chi / 2);
			h = 4 * R * scaleFactor * Math.Tan(Chi) + g;
			i = Math.Atan((planeCoord.X - falseEast) / (h + (planeCoord.Y - falseNorth)));
			j = Math.Atan((planeCoord.X - falseEast) / (g - (planeCoord.Y - falseNorth))) - i;
			chi = Chi + 2 * Math.Atan((planeCoord.Y - falseNorth - (planeCoord.X - falseEast) * Math.Tan(j / 2)) / (2 * R * scaleFactor));
			Lambda = j + 2 * i + lambda0;
			// Dividing the sphere longitude offset by Bs inverts the forward Lambda = Bs·(λ − λ0)
			// + λ0.
			lon = (Lambda - lambda0) / Bs + lambda0;

			// iterate the geodetic latitude from the isometric latitude
			// The forward step w = cc·(isometric function)^Bs, undone for the point's chi.
			psi = 0.5 * Math.Log((1 + Math.Sin(chi)) / (cc * (1 - Math.Sin(chi)))) / Bs;
			psiI = 0.0;
			latPrev = 0.0;
			lat = 0.0;
			// The first guess treats psi as a spherical isometric latitude. Each pass computes
			// psiI for the current guess and moves lat by (psiI − psi) times the derivative of
			// latitude with respect to psi, stopping at a change of at most 1e-6 radians.
			lat = 2 * Math.Atan(Math.Exp(psi)) - Math.PI / 2;
			while (Math.Abs(lat - latPrev) > 1e-6)
			{
				psiI = Math.Log(Math.Tan(lat / 2 + Math.PI / 4) * Math.Pow((1 - eccentricity * Math.Sin(lat)) / (1 + eccentricity * Math.Sin(lat)), eccentricity / 2));
				latPrev = lat;
				lat = latPrev - (psiI - psi) * Math.Cos(latPrev) * (1 - eccentricitySquared * Math.Pow(Math.Sin(latPrev), 2)) / (1 - eccentricitySquared);
			}

			geodeticCoord.Latitude = lat;
			geodeticCoord.Longitude = lon;
			}
			catch	
			{MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);}
		}
		/// <summary>
		/// Oblique stereographic, geodetic to plane. The ellipsoid is mapped to the conformal
		/// sphere, and the spherical stereographic formula is then applied around the origin.
		/// </summary>
		public void ProjGeodeticToPlane_ObliqueAndEquatorialStereographic(GEODETIC_COORD geodeticCoord, ProjectedCoordinateSystem projCS, ref PLANE_COORD planeCoord)
		{
			try
			{
			double falseNorth, falseEast, centralMeridian, latitudeOfOrigin, scaleFactor, primeMeridianCentralMeridian;
			double inverseFlattening, semiMajorAxis;
			double eccentricity, eccentricitySquared;
			double n;
			double Rho0, N, R, Bs, S1, S2, w1, sinChi0, cc, w2, Chi;
			double lambda0, Lambda, Sa, Sb, w, chi;
			double Tc;

			/* get the projection and system parameters */
			falseNorth = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_NORTHING;}).ParameterValue / projCS._Unit.UnitValue;
			falseEast = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.FALSE_EASTING;}).ParameterValue / projCS._Unit.UnitValue;
			centralMeridian = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.CENTRAL_MERIDIAN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			latitudeOfOrigin = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.LATITUDE_OF_ORIGIN;}).ParameterValue * projCS.GeoCS._Unit.UnitValue;
			scaleFactor = projCS.Parameters.Find(delegate(Parameter c){return c.ParameterType == ProjectionParameter.SCALE_FACTOR;}).ParameterValue;

			primeMeridianCentralMeridian = projCS.GeoCS._Primem.CentralMeridian * projCS.GeoCS._Unit.UnitValue;

			inverseFlattening = projCS.GeoCS._Datum._Spheroid.InverseFlattening;
			semiMajorAxis = projCS.GeoCS._Datum._Spheroid.SemiMajorAxis / projCS._Unit.UnitValue;

			/* compute intermediate values for the given flattening ratio */
			n=1/inverseFlattening;
			eccentricitySquared = n * (2 - n);
			eccentricity = Math.Sqrt(n * (2 - n));
			n = n / (2 - n);

			/* Constant values for our projection; these could be kept. */
			// radii of curvature at the latitude of origin and the radius of the conformal sphere
			Rho0 = semiMajorAxis * (1 - eccentricitySquared) / Math.Pow(1 - eccentricitySquared * Math.Pow(Math.Sin(latitudeOfOrigin), 2), 1.5);
			N = semiMajorAxis / Math.Sqrt(1 - eccentricitySquared * Math.Pow(Math.Sin(latitudeOfOrigin), 2));
			R = Math.Sqrt(Rho0 * N);
			Bs = Math.Sqrt(1 + eccentricitySquared * Math.Pow(Math.Cos(latitudeOfOrigin), 4) / (1 - eccentricitySquared));

			S1 = (1 + Math.Sin(latitudeOfOrigin)) / (1 - Math.Sin(latitudeOfOrigin));
			S2 = (1 - eccentricity * Math.Sin(latitudeOfOrigin)) / (1 + eccentricity * Math.Sin(latitudeOfOrigin));
			w1 = Math.Pow(S1 * Math.Pow(S2, eccentricity), Bs);
			sinChi0 = (w1 - 1) / (w1 + 1);
			cc = (Bs + Math.Sin(latitudeOfOrigin)) * (1 - sinChi0) / ((Bs - Math.Sin(latitudeOfOrigin)) * (1 + sinChi0));
			w2 = cc * w1;
			Chi = Math.Asin((w2 - 1) / (w2 + 1));
			lambda0 = centralMeridian;

			// conformal longitude and latitude of the point
			Lambda = Bs * (geodeticCoord.Longitude - lambda0) + lambda0;
			Sa = (1 + Math.Sin(geodeticCoord.Latitude)) / (1 - Math.Sin(geodeticCoord.Latitude));
			Sb = (1 - eccentricity * Math.Sin(geodeticCoord.Latitude)) / (1 + eccentricity * Math.Sin(geodeticCoord.Latitude));
			w = cc * Math.Pow(Sa * Math.Pow(Sb, eccentricity), Bs);
			// This is the same mapping as for the origin: for the origin itself w = w2 and chi =
			// Chi.
			chi = Math.Asin((w - 1) / (w + 1));

			// Tc is one plus the cosine of the spherical distance from the origin, so it falls to
			// 0 at the antipode.
			Tc = 1 + Math.Sin(chi) * Math.Sin(Chi) + Math.Cos(chi) * Math.Cos(Chi) * Math.Cos(Lambda - lambda0) ;

			// Worked case: at the origin Lambda = lambda0 and chi = Chi, so X = falseEast, and
			// sin·cos − cos·sin = 0 gives Y = falseNorth.
			planeCoord.X = falseEast + 2 * R * scaleFactor * Math.Cos(chi) * Math.Sin(Lambda - lambda0) / Tc ;
			planeCoord.Y = falseNorth + 2 * R * scaleFactor * (Math.Sin(chi) * Math.Cos(Chi) - Math.Cos(chi) * Math.Sin(Chi) * Math.Cos(Lambda - lambda0)) / Tc;}
			catch {MessageBox.Show("Error: Missing parametervalue in .prj file for "+ projCS.Name);
			}
		}

		/// <summary>
		/// Shifts a geodetic position from datumIn to datumOut. It converts to geocentric X, Y, Z
		/// on datumIn's spheroid, applies the seven-parameter transformation and converts back on
		/// datumOut's spheroid. Translations are in the spheroid's length unit, rotations in
		/// arcseconds and scale in parts per million; only latitude and longitude are written out.
		/// </summary>
		public void ShiftDatumWithHelmert(Datum datumIn, GEODETIC_COORD geodCoordIn, 
			double dX, double dY, double dZ,
			double rX, double rY, double rZ, 
			double scale, Datum datumOut, ref GEODETIC_COORD geodCoordOut)
		{
			double e;
			double esqrd;
			double latitude = geodCoordIn.Latitude;
			double longitude = geodCoordIn.Longitude;
			double N;
			double slat;
			double clat;
			double slong;
			double clong;
			// The ellipsoidal height is fixed at 24.7 for every point, and it moves the geocentric
			// position along the normal before the transformation.
			double h = 24.7;
			double X, Y, Z;

//			spheroid's flattening and eccentricity squared
			e = 1/datumIn._Spheroid.InverseFlattening;
			esqrd = e * (2 - e);

//			compute latitude's sin and cos
			slat=Math.Sin(latitude);
			clat=Math.Cos(latitude);
			slong=Math.Sin(longitude);
			clong=Math.Cos(longitude);

//			compute the radius of curvature in the prime vertical for the input latitude
			N=(datumIn._Spheroid.SemiMajorAxis) / Math.Sqrt((1-esqrd*slat*slat));
//			compute cartesian (geocentric) coordinates given (curvilinear) geodetic
//			coordinates.

			X = (N+h)*clat*clong;
			Y = (N+h)*clat*slong;
			// Z uses (1 − esqrd)·N because the normal meets the polar axis away from the centre.
			// At the equator on the prime meridian, Z = 0 and X = a + h.
			Z = ((1 - esqrd) *N+ h)* slat;

			// Rotations arrive in arcseconds: one arcsecond becomes 1/3600·π/180 ≈ 4.8481e-6
			// radians.
			rX = rX / 3600 * Math.PI / 180;
			rY = rY / 3600 * Math.PI / 180;
			rZ = rZ / 3600 * Math.PI / 180;
			// Scale arrives in parts per million, so 1.2 becomes 1.0000012.
			scale = scale / 1000000 + 1;

// compute the shift from the Helmert or Bursa wolf transformation formula
			double XX = dX + (scale) * (X - Y * rZ + Z * rY);
			// The rotation uses the small-angle matrix with position-vector signs, X' = dX + s·(X
			// − rZ·Y + rY·Z). Parameters published in the coordinate-frame convention need their
			// rotations negated before the call.
			double YY = dY + (scale) * (X * rZ + Y - Z * rX);
			double ZZ = dZ + (scale) * (-X * rY + Y * rX + Z);

//			 find latitude via polynomial series expansion

			double tp = 4.0 / (datumOut._Spheroid.SemiMajorAxis);
			// tp = 4/a is the stopping threshold in radians; for a = 6378137 it is about 6.27e-7,
			// roughly 4 length units along the surface.
			double f1 = (1 / datumOut._Spheroid.InverseFlattening);
			double aux = f1 * (2 - f1);
			double r = Math.Sqrt(XX*XX+YY*YY);
			// first estimate of latitude from old values
			double au=Math.Atan2(ZZ,r*(1-aux));
			// xtp starts at 2π, far from any latitude, so the loop runs at least once. Each pass
			// recomputes N at the current latitude and solves again for φ = atan2(Z + e²·N·sinφ,
			// r).
			double xtp=2 * Math.PI;
			while (Math.Abs(au-xtp)>tp)
			{
				N=(datumOut._Spheroid.SemiMajorAxis) / (Math.Sqrt(1-aux*Math.Sin(au)*Math.Sin(au)));
				xtp=au;
				au=Math.Atan2(ZZ+(aux*N*Math.Sin(au)),r);
			}
			// Math.Atan2 places the longitude in (−π, π] in the correct quadrant.
			geodCoordOut.Longitude=Math.Atan2(YY, XX);
			geodCoordOut.Latitude=au;
			h = ((r/Math.Cos(au)) - N);
		}
	}
}
