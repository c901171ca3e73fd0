using System;

namespace _DEditor2
{
    /**
     *@class Math3D
     *@description Clase para calculos del Editor 3D.
     */
    class Math3D
    {
        /**
         *@method project
         *@description Proyecta un punto o vertice en un plano 2D.
         *@param point3d -> Punto a proyectar en 2D.
         *@param view -> Distancia del observador al plano.
         *@param scale -> Factor de escala.
         *@param center -> Punto de proyeccion en el plano.
         *@param c -> Camara.
         */
        public Pnt2D project(Pnt point3d, short view, short scale, Pnt2D center, Camera c) {
            Pnt2D result = new Pnt2D(0, 0);
            // The denominator shrinks as a point moves away from the viewer along Y, offset by 10
            // so the camera sits 10 units back; when (y + 10 - camY) * scale equals view it
            // reaches zero and the result is infinite or NaN. Camera X, Y and Z are all
            // subtracted.
            result.setX(center.getX() + (point3d.getX() - c.getPosition().getX()) * scale * view / ((point3d.getY() + 10 - c.getPosition().getY()) * -scale + view));
            // Multiplying by -1 flips Z so that larger Z lands higher on a screen whose Y grows
            // downward; example: z - camZ = 1, scale 1, view 100, depth term 0 gives center Y - 1.
            result.setY(center.getY() + (point3d.getZ() - c.getPosition().getZ()) * scale * view / ((point3d.getY() + 10 - c.getPosition().getY()) * -scale + view) * -1.0);
            return result;
        }

        /**
         *@method rotateX
         *@description Rotacion de un punto respecto al eje X.
         *@param point3d -> Punto a rotar.
         *@param angle -> Angulo de rotacion.
         */
        public Pnt rotateX(Pnt point3d, double angle) {
            Pnt result = new Pnt(0, 0, 0);
            result.setX(point3d.getX());
            // Standard right-handed rotation about X; X is left untouched, and angle is in radians
            // as Math.Cos and Math.Sin expect.
            result.setY(Math.Cos(angle) * point3d.getY() - Math.Sin(angle) * point3d.getZ());
            result.setZ(Math.Sin(angle) * point3d.getY() + Math.Cos(angle) * point3d.getZ());
            return result;
        }

        /**
         *@method rotateZ
         *@description Rotacion de un punto respecto al eje Z.
         *@param point3d -> Punto a rotar.
         *@param angle -> Angulo de rotacion.
         */
        public Pnt rotateZ(Pnt point3d, double angle) {
            Pnt result = new Pnt(0, 0, 0);
            // Rotates in the XY plane; Z is copied unchanged, angle in radians.
            result.setX(Math.Cos(angle) * point3d.getX() - Math.Sin(angle) * point3d.getY());
            result.setY(Math.Sin(angle) * point3d.getX() + Math.Cos(angle) * point3d.getY());
            result.setZ(point3d.getZ());
            return result;
        }

        /**
         *@method rotateY
         *@description Rotacion de un punto respecto al eje Y.
         *@param point3d -> Punto a rotar.
         *@param angle -> Angulo de rotacion.
         */
        public Pnt rotateY(Pnt point3d, double angle) {
            Pnt result = new Pnt(0, 0, 0);
            // Standard right-handed rotation about Y; Y is left untouched, angle in radians, and
            // angle 0 returns the point unchanged.
            result.setX(Math.Cos(angle) * point3d.getX() + Math.Sin(angle) * point3d.getZ());
            result.setY(point3d.getY());
            result.setZ(-Math.Sin(angle) * point3d.getX() + Math.Cos(angle) * point3d.getZ());
            return result;
        }

        /**
         *@method worldTransformation
         *@description Rotaciona en punto en los 3 planos.
         *@param p3d -> Punto a rotar.
         *@param angleX -> Angulo de rotacion en X.
         *@param angleY -> Angulo de rotacion en Y.
         *@param angleZ -> Angulo de rotacion en Z.
         */
        public Pnt worldTransformation(Pnt p3d, double angleX, double angleY, double angleZ) {
            Pnt result = new Pnt(0, 0, 0);
            // Combined rotation from three angles in radians in one step, avoiding three separate
            // calls; all three angles at 0 return the point unchanged.
            result.setX(Math.Cos(angleZ) * Math.Cos(angleY) * p3d.getX() -
                    Math.Sin(angleZ) * Math.Cos(angleY) * p3d.getY() + Math.Sin(angleY) * p3d.getZ());

            // Terms must stay in step with the X and Z rows; changing one row alone breaks the
            // combined rotation.
            result.setY((Math.Cos(angleZ) * Math.Sin(angleY) * Math.Sin(angleX) +
                    Math.Sin(angleZ) * Math.Cos(angleX)) * p3d.getX() +
                    (Math.Cos(angleZ) * Math.Cos(angleX) -
                    Math.Sin(angleZ) * Math.Sin(angleY) * Math.Sin(angleX)) * p3d.getY() -
                    Math.Cos(angleY) * Math.Sin(angleX) * p3d.getZ());

            result.setZ((Math.Sin(angleZ) * Math.Sin(angleX) -
                    Math.Cos(angleZ) * Math.Sin(angleY) * Math.Cos(angleX)) * p3d.getX() +
                    (Math.Sin(angleZ) * Math.Sin(angleY) * Math.Cos(angleX) +
                    Math.Sin(angleX) * Math.Cos(angleZ)) * p3d.getY() +
                    Math.Cos(angleY) * Math.Cos(angleX) * p3d.getZ());
            return result;
        }

        /**
         *@method crossProduct
         *@description Calcular el producto cruz de 2 vectores.
         *@param p3d1 -> Vector A.
         *@param p3d2 -> Vector B.
         */
        public Pnt crossProduct(Pnt p3d1, Pnt p3d2) {
            Pnt result = new Pnt(0, 0, 0);
            // Component order follows A x B, so swapping the arguments negates the result.
            result.setX(p3d1.getY() * p3d2.getZ() - p3d1.getZ() * p3d2.getY());
            result.setY(p3d1.getZ() * p3d2.getX() - p3d1.getX() * p3d2.getZ());
            result.setZ(p3d1.getX() * p3d2.getY() - p3d1.getY() * p3d2.getX());
            return result;
        }

        /**
         *@method dotProduct
         *@description Calcular el producto punto de 2 vectores.
         *@param p3d1 -> Vector A.
         *@param p3d2 -> Vector B.
         */
        public double dotProduct(Pnt p3d1, Pnt p3d2) {
            return p3d1.getX() * p3d2.getX() + p3d1.getY() * p3d2.getY() + p3d1.getZ() * p3d2.getZ();
        }

        /**
         *@method normalize
         *@description Normalizar un vector.
         *@param p3d -> Vector a normalizar.
         */
        public Pnt normalize(Pnt p3d) {
            Pnt result = new Pnt(0, 0, 0);
            // A zero-length vector gives mag 0 and every component becomes NaN; callers must pass
            // a non-zero vector.
            double mag = Math.Sqrt(p3d.getX() * p3d.getX() + p3d.getY() * p3d.getY() + p3d.getZ() * p3d.getZ());
            result.setX(p3d.getX() / mag);
            result.setY(p3d.getY() / mag);
            result.setZ(p3d.getZ() / mag);
            return result;
        }

        /**
         *@method subtractVectors
         *@description Restar 2 vectores.
         *@param p3d1 -> Vector A.
         *@param p3d2 -> Vector B.
         */
        public Pnt subtractVectors(Pnt p3d1, Pnt p3d2) {
            Pnt result = new Pnt(0, 0, 0);
            result.setX(p3d1.getX() - p3d2.getX());
            result.setY(p3d1.getY() - p3d2.getY());
            result.setZ(p3d1.getZ() - p3d2.getZ());
            return result;
        }

        /**
         *@method addVectors
         *@description Sumar 2 vectores.
         *@param p3d1 -> Vector A.
         *@param p3d2 -> Vector B.
         */
        public Pnt addVectors(Pnt p3d1, Pnt p3d2) {
            Pnt result = new Pnt(0, 0, 0);
            result.setX(p3d1.getX() + p3d2.getX());
            result.setY(p3d1.getY() + p3d2.getY());
            result.setZ(p3d1.getZ() + p3d2.getZ());
            return result;
        }

        /**
         *@method multScalar
         *@description Multiplicar un vector por un escalar.
         *@param p3d -> Vector.
         *@param s -> Escalar.
         */
        public Pnt multScalar(Pnt p3d, double s) {
            Pnt result = new Pnt(0, 0, 0);
            result.setX(p3d.getX() * s);
            result.setY(p3d.getY() * s);
            result.setZ(p3d.getZ() * s);
            return result;
        }

        /**
         *@method divScalar
         *@description Dividir un vector por un escalar.
         *@param p3d -> Vector.
         *@param s -> Escalar.
         */
        public Pnt divScalar(Pnt p3d, short s) {
            Pnt result = new Pnt(0, 0, 0);
            // s is a short; 0 yields infinities or NaN because the components are doubles.
            result.setX(p3d.getX() / s);
            result.setY(p3d.getY() / s);
            result.setZ(p3d.getZ() / s);
            return result;
        }

        /**
         *@method negate
         *@description Invertir un vector;
         *@param p3d -> Vector.
         */
        public Pnt negate(Pnt p3d) {
            Pnt result = new Pnt(0, 0, 0);
            // Same result as negate by multScalar with -1.
            result.setX(p3d.getX() * -1f);
            result.setY(p3d.getY() * -1f);
            result.setZ(p3d.getZ() * -1f);
            return result;
        }

        /**
         *@method getLength
         *@description Calcular la magnitud de un vector.
         *@param p3d -> Vector.
         */
        public double getLength(Pnt p3d) {
            // Same magnitude formula as in normalize.
            return Math.Sqrt(p3d.getX() * p3d.getX() + p3d.getY() * p3d.getY() + p3d.getZ() * p3d.getZ());
        }
    }
}
